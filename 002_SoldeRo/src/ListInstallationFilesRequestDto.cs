using System.Runtime.Serialization;

namespace SoldeRo
{
    [DataContract]
    public class ListInstallationFilesRequestDto : BaseListDto
    {
        /// <summary>
        /// The member name here is capitalized, unlike the lowercase names in the other requests,
        /// and the wire name is taken exactly as written.
        /// </summary>
        [DataMember(Name = "Product", IsRequired = false, EmitDefaultValue = false)]
        public ulong Product { get; set; }
    }
}
