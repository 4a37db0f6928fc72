namespace SoldeRo
{
    /// <summary>
    /// Invalid is the default value zero, so an unset field reads as Invalid.
    /// </summary>
    public enum AuthorizationMethod
    {
        Invalid,
        KeyBased,
        UserBased
    }
}
