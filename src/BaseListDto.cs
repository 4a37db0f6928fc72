using System.Runtime.Serialization;

namespace SoldeRo
{
    /// <summary>
    /// Paging fields shared by list requests; a value of 0 is not sent, so the server default
    /// applies.
    /// Zero values are left out of the payload, so a limit or offset of 0 sends nothing.
    /// </summary>
    [DataContract]
    public class BaseListDto
    {
        /// <summary>
        /// Limit the number of results by the specified number.
        /// Limit number of listed records 
        /// </summary>
        [DataMember(Name = "limit", IsRequired = false, EmitDefaultValue = false)]
        public int Limit { get; set; }

        /// <summary>
        /// Fetch response items starting from the specified offset.
        /// Offset number of listed records 
        /// </summary>
        [DataMember(Name = "offset", IsRequired = false, EmitDefaultValue = false)]
        public int Offset { get; set; }

        /// <summary>
        /// Defaults to true so that listed customers come back with their metadata string; when
        /// false, the field is not sent at all.
        /// </summary>
        [DataMember(Name = "include_metadata_string", EmitDefaultValue = false)]
        internal bool IncludeMetadataString { get; set; } = true;
    }
}
