using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    /// <summary>
    /// Request body for borrowing; the date goes as text exactly as the caller formats it.
    /// </summary>
    [DataContract]
    internal class BorrowDeviceDto
    {
        [DataMember(Name = "borrowed_until", IsRequired = false, EmitDefaultValue = false)]
        public string BorrowedUntil { get; set; }
    }
}
