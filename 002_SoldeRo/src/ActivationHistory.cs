using SoldeRo.Dto;
using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// COM-visible read-only view of one activation history entry; properties are only filled by
    /// the internal constructor, so the public one leaves them at their defaults.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("61C79522-D1AF-44F3-BBBC-619D5F46B84D")]
    [Serializable]
    public class ActivationHistory : IActivationHistory
    {
        public ActivationHistory()
        {
        }

        internal ActivationHistory(ActivationHistoryDto dto)
        {
            this.Id = dto.Id;
            // Device stays null when the reply carries no device.
            if (dto.Device != null)
            {
                this.Device = new Device(dto.Device);
            }
            this.Action = dto.Action;
            this.Time = dto.Time;
            this.License = dto.License;
        }

        public ulong Id { get; }
        public string Action { get; }
        public DateTime Time { get; }
        public ulong License { get; }
        public Device Device { get; }
    }
}
