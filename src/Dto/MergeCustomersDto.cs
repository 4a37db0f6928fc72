/*
 * Body naming the customer ID to merge as customer_to_merge_id; an ID of 0 is still written.
 */
using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    [DataContract]
    internal class MergeCustomersDto
    {
        internal MergeCustomersDto(ulong customerToMerge)
        {
            CustomerToMerge = customerToMerge;
        }

        [DataMember(Name = "customer_to_merge_id")]
        public ulong CustomerToMerge { get; set; }
    }
}
