namespace SoldeRo
{
    /// <summary>
    /// Lets COM clients, which cannot call static members, create license IDs.
    /// </summary>
    public interface ILicenseIDFactory
    {
        ILicenseID CreateFromKey(string licenseKey);

        /// <summary>
        /// Password defaults to empty so an ID can be made from the user alone.
        /// </summary>
        ILicenseID CreateFromUser(string user, string password = "");
    }
}
