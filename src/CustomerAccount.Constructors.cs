/*
 * Maps a customer-account DTO onto the public CustomerAccount object, one property at a time.
 */
using System;
using System.Runtime.InteropServices;
using SoldeRo.Dto;

namespace SoldeRo
{
    public partial class CustomerAccount : ICustomerAccount
    {
        public CustomerAccount()
        {
        }

        /// <summary>
        /// Every field is copied as is, with no null checks or conversions.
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
    }
}
