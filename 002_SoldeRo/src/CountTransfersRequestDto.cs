using System.Runtime.Serialization;

namespace SoldeRo
{
    /// <summary>
    /// Filter for counting transfers. Fields left at 0 or null are not sent, so that filter is not
    /// applied.
    /// </summary>
    [DataContract]
    public class CountTransfersRequestDto
    {
        /// <summary>
        /// License Id
        /// </summary>
        [DataMember(Name = "license", IsRequired = false, EmitDefaultValue = false)]
        public ulong license { get; set; }

        /// <summary>
        /// Transfer changed timestamp as a number of seconds since midnight on 1st January 1970 UTC (lower threshold).
        /// </summary>
        [DataMember(Name = "ts__gte", IsRequired = false, EmitDefaultValue = false)]
        public string TsGteStr { get; set; }

        /// <summary>
        /// Transfer changed timestamp as a number of seconds since midnight on 1st January 1970 UTC (upper threshold).
        /// </summary>
        [DataMember(Name = "ts__lte", IsRequired = false, EmitDefaultValue = false)]
        public string TsLteStr { get; set; }

        /// <summary>
        /// Transfer changed date (lower threshold) for the filter. ISO 8601 date format expected.
        /// </summary>
        [DataMember(Name = "ts__date__gte", IsRequired = false, EmitDefaultValue = false)]
        public string TsDateGteStr { get; set; }

        /// <summary>
        /// Transfer changed date (upper threshold) for the filter. ISO 8601 date format expected.
        /// </summary>
        [DataMember(Name = "ts__date__lte", IsRequired = false, EmitDefaultValue = false)]
        public string TsDateLteStr { get; set; }
    }
}
