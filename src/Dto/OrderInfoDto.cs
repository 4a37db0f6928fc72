/*
 * Adds the optional prevent_vm flag, which DataContract serialization leaves out while it is
 * false.
 */
using System;
using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    internal partial class OrderInfoDto
    {
        [DataMember(Name = "prevent_vm", IsRequired = false, EmitDefaultValue = false)]
        public bool PreventVm { get; set; }
    }
}
