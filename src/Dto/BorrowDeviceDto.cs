using System;
using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    /// <summary>
    /// Request body for borrowing; the date goes as text exactly as the caller formats it.
    /// </summary>
    [DataContract]
    internal class BorrowDeviceDto
    {
        /// <summary>
        /// A null date leaves borrowed_until out, so the server picks the end of the borrowing; a
        /// given date is written in the round-trip ("O") format.
        /// </summary>
        internal BorrowDeviceDto(DateTime? borrowUntil)
        {
            BorrowedUntil = borrowUntil?.ToString("O");
        }

        [DataMember(Name = "borrowed_until", IsRequired = false, EmitDefaultValue = false)]
        public string BorrowedUntil { get; set; }
    }
}
