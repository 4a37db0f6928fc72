using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Customer account interface.
    /// </summary>
    [Guid("4F584A55-FDCF-4E75-AAD5-8731DD161D15")]
    public interface ICustomerAccount
    {
        /// <summary>
        /// Account ID.
        /// </summary>
        ulong Id { get; }

        /// <summary>
        /// Customers count.
        /// </summary>
        ulong CustomersCount { get; }

        /// <summary>
        /// Company.
        /// </summary>
        uint Company { get; }

        /// <summary>
        /// Code.
        /// </summary>
        string Code { get; }

        /// <summary>
        /// Name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Description.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Phone.
        /// </summary>
        string Phone { get; }

        /// <summary>
        /// Address.
        /// </summary>
        string Address { get; }

        /// <summary>
        /// E-mail.
        /// </summary>
        string Email { get; }

        /// <summary>
        /// Reference.
        /// </summary>
        string Reference { get; }

        /// <summary>
        /// Cognito user pool ID.
        /// </summary>
        string CognitoUserPoolId { get; }
    }
}
