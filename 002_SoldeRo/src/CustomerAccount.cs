using System;
using System.Runtime.InteropServices;
using SoldeRo.Dto;

namespace SoldeRo
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("B6447F7F-0AB1-4C33-87DD-F58B6B0F3715")]
    [Serializable]
    public class CustomerAccount : ICustomerAccount
    {
        public CustomerAccount()
        {
        }

        /// <summary>
        /// Copies a server reply; only the settable fields can be changed before the object is sent
        /// back for an update.
        /// </summary>
        internal CustomerAccount(CustomerAccountDto dto)
        {
            Id = dto.Id;
            CustomersCount = dto.CustomersCount;
            Company = dto.Company;
            Code = dto.Code;
            Description = dto.Description;
            Phone = dto.Phone;
            Address = dto.Address;
            Email = dto.Email;
            Reference = dto.Reference;
            CognitoUserPoolId = dto.CognitoUserPoolId;
            Name = dto.Name;
        }

        public ulong Id { get; }

        public ulong CustomersCount { get; }

        public uint Company { get; }

        public string Code { get; set; }

        public string Description { get; set; }

        public string Phone { get; set; }

        public string Address { get; set; }

        public string Email { get; set; }

        /// <summary>
        /// Reference and CognitoUserPoolId are read-only here, so they can only come from the
        /// server.
        /// </summary>
        public string Reference { get; }

        public string CognitoUserPoolId { get; }

        public string Name { get; set; }
    }
}
