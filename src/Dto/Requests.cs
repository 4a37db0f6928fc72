/*
 * Two list-request contracts that extend BaseListDto with filters on a license id and on timestamp
 * bounds; the activation variant adds an action filter. Every filter is optional and left out when
 * null or zero.
 */
using System;
using System.Runtime.Serialization;

namespace SoldeRo.Dto {
    [DataContract]
    public class ListActivationHistoriesRequestDto : BaseListDto {
        /// <summary>
        /// A License of 0 means no license filter, since the default value is not written.
        /// </summary>
        [DataMember(Name = "license", IsRequired = false, EmitDefaultValue = false)]
        public ulong License { get; set; }

        [DataMember(Name = "action", IsRequired = false, EmitDefaultValue = false)]
        public string Action { get; set; }

        /// <summary>
        /// The bounds are passed through as strings with no formatting or checks here, so the
        /// caller chooses the text format.
        /// </summary>
        [DataMember(Name = "ts__gte", IsRequired = false, EmitDefaultValue = false)]
        public string TsGteStr { get; set; }

        [DataMember(Name = "ts__lte", IsRequired = false, EmitDefaultValue = false)]
        public string TsLteStr { get; set; }

        [DataMember(Name = "ts__date__gte", IsRequired = false, EmitDefaultValue = false)]
        public string TsDateGteStr { get; set; }

        [DataMember(Name = "ts__date__lte", IsRequired = false, EmitDefaultValue = false)]
        public string TsDateLteStr { get; set; }
    }

    [DataContract]
    public class ListUsageHistoriesRequestDto : BaseListDto {
        /// <summary>
        /// Same members and rules as the activation request, minus the action filter.
        /// </summary>
        [DataMember(Name = "license", IsRequired = false, EmitDefaultValue = false)]
        public ulong License { get; set; }

        [DataMember(Name = "ts__gte", IsRequired = false, EmitDefaultValue = false)]
        public string TsGteStr { get; set; }

        [DataMember(Name = "ts__lte", IsRequired = false, EmitDefaultValue = false)]
        public string TsLteStr { get; set; }

        [DataMember(Name = "ts__date__gte", IsRequired = false, EmitDefaultValue = false)]
        public string TsDateGteStr { get; set; }

        [DataMember(Name = "ts__date__lte", IsRequired = false, EmitDefaultValue = false)]
        public string TsDateLteStr { get; set; }
    }
}
