using System.Runtime.Serialization;

namespace SoldeRo
{
    [DataContract]
    public class ListProductFieldsRequestDto : BaseListDto
    {
        /// <summary>
        /// This member has no EmitDefaultValue = false, so a zero product is still sent.
        /// </summary>
        [DataMember(Name = "product")]
        public ulong Product { get; set; }
    }
}
