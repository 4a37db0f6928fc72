namespace SoldeRo
{
    /// <summary>
    /// This interface provide methods to identify license.
    /// </summary>
    public interface ILicenseID
    {
        /// <summary>
        /// License Key (could be empty for user method)
        /// </summary>
        string Key { get; }

        /// <summary>
        /// Returns User email (Could be empty if license was identified by Key).
        /// </summary>
        string User { get; }

        /// <summary>
        /// Returns User password (Could be empty if license was identified by Key).
        /// </summary>
        string Password { get; }

        /// <summary>
        /// If return <code>true</code> ID is not valid.
        /// </summary>
        /// <returns><code>true</code> if ID not valid</returns>
        bool IsEmpty();

        /// <summary>
        /// If return <code>true</code> ID is not empty.
        /// </summary>
        /// <returns><code>true</code> if ID is not empty</returns>
        bool IsValid();

        /// <summary>
        /// It's used for HTTP requests
        /// </summary>
        /// <returns>license key or user email</returns>
        string Id();
    }
}
