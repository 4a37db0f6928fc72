using System.Runtime.Serialization;

namespace SoldeRo.Dto
{
    /// <summary>
    /// Equality ignores AuthorizationMethod, so two details differing only in that field compare
    /// equal and hash alike.
    /// </summary>
    [DataContract]
    class ProductDetailsResponseDto
    {
        [DataMember(Name = "product_name")]
        public string ProductName { get; set; }

        [DataMember(Name = "short_code")]
        public string ProductCode { get; set; }

        [DataMember(Name = "allow_trial")]
        public bool IsTrialAllowed { get; set; }

        [DataMember(Name = "trial_days")]
        public uint TrialPeriod { get; set; }

        [DataMember(Name = "authorization_method")]
        public string AuthorizationMethod { get; set; }

        public override bool Equals(object o)
            => o is ProductDetailsResponseDto other && ProductName == other.ProductName && ProductCode == other.ProductCode && IsTrialAllowed == other.IsTrialAllowed && TrialPeriod == other.TrialPeriod;

        /// <summary>
        /// Hash built from concatenated text; must stay consistent with Equals, so add any field to
        /// both or neither.
        /// </summary>
        public override int GetHashCode()
            => (ProductName + ProductCode + IsTrialAllowed.ToString() + TrialPeriod).GetHashCode();
    }
}
