using System.Runtime.Serialization;

namespace SoldeRo.Dto;

/// <summary>
/// Data transfer object for details about SoldeRo product.
/// </summary>
[DataContract]
internal partial class ProductDetailsResponseDto
{
    /// <summary>
    /// Product name.
    /// </summary>
    [DataMember(Name = "product_name")]
    public string ProductName { get; set; }

    /// <summary>
    /// Product code.
    /// </summary>
    [DataMember(Name = "short_code")]
    public string ProductCode { get; set; }

    /// <summary>
    /// Signifies whether trial is allowed for a product.
    /// </summary>
    [DataMember(Name = "allow_trial")]
    public bool IsTrialAllowed { get; set; }

    /// <summary>
    /// Trial period in days.
    /// </summary>
    [DataMember(Name = "trial_days")]
    public uint TrialPeriod { get; set; }
    
    /// <summary>
    /// Authorization method.
    /// </summary>
    [DataMember(Name = "authorization_method")]
    
    public string AuthorizationMethod { get; set; }
    /// <summary>
    /// Two DTOs are equal only when all five serialized fields match; name and authorization method
    /// use ordinal string equality, so case differences make them unequal.
    /// </summary>
    public override bool Equals(object o) => o is ProductDetailsResponseDto && 
        ((ProductDetailsResponseDto)o).ProductName == ProductName && 
        ((ProductDetailsResponseDto)o).ProductCode == ProductCode &&
        ((ProductDetailsResponseDto)o).IsTrialAllowed == IsTrialAllowed &&
        ((ProductDetailsResponseDto)o).TrialPeriod == TrialPeriod &&
        ((ProductDetailsResponseDto)o).AuthorizationMethod == AuthorizationMethod;

}
