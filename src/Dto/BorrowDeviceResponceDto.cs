/*
 * Holds the borrowed_until text from a borrow response as the received string.
 */
using System;
using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    [DataContract]
    internal class BorrowDeviceResponceDto
    {
        [DataMember(Name = "borrowed_until", IsRequired = false, EmitDefaultValue = false)]
        public string BorrowedUntilStr { get; set; }
        /// <summary>
        /// Parses on each read, honoring any offset in the text, then converts to UTC.
        /// </summary>
        public DateTime BorrowedUntil => DateTimeOffset.Parse(BorrowedUntilStr).UtcDateTime;
    }
}
