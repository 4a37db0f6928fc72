using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Product details interface.
    /// </summary>
    [Guid("2AFB4802-DB54-46FE-8BFC-EC608BDFC455")]
    public interface IProductDetails
    {
        /// <summary>
        /// Product name.
        /// </summary>
        string ProductName { get; }

        /// <summary>
        /// Product code.
        /// </summary>
        string ProductCode { get; }

        /// <summary>
        /// Signifies whether trial is allowed for a product.
        /// </summary>
        bool IsTrialAllowed { get; }

        /// <summary>
        /// Trial period in days.
        /// </summary>
        uint TrialPeriod { get; }

        /// <summary>
        /// Authorization method.
        /// </summary>
        AuthorizationMethod AuthorizationType { get; }
    }
}
