/*
 * Hashes the string formed by joining name, code, trial flag and trial period.
 */
using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    partial class ProductDetailsResponseDto
    {
        public override int GetHashCode()
            => (ProductName + ProductCode + IsTrialAllowed.ToString() + TrialPeriod).GetHashCode();
    }
}
