using System.Runtime.Serialization;

namespace SoldeRo
{
    [DataContract]
    public class ListCustomFieldsRequestDto : BaseListDto
    {
        /// <summary>
        /// This member has no EmitDefaultValue = false, so a zero license is still sent.
        /// </summary>
        [DataMember(Name = "license")]
        public ulong License { get; set; }
    }
}
