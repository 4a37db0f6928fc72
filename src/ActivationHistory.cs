using SoldeRo.Dto;
using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    #region COM-Visible Activation History

    /// <summary>
    /// Represents activation history record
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

        /// <summary>
        /// Unique ID
        /// </summary>
        public ulong Id { get; }

        /// <summary>
        /// Action type
        /// </summary>
        public string Action { get; }

        /// <summary>
        /// Log creation time
        /// </summary>
        public DateTime Time { get; }

        /// <summary>
        /// License IID
        /// </summary>
        public ulong License { get; }

        /// <summary>
        /// Device information
        /// </summary>
        public Device Device { get; }
    }

    #endregion
}
