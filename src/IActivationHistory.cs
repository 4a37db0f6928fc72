using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Activation history interface.
    /// Fixed GUID keeps the COM identity stable; do not change it.
    /// </summary>
    [Guid("8CAA9865-EB60-4326-A7E8-56274FECB2AE")]
    public interface IActivationHistory
    {
        /// <summary>
        /// Activation history ID.
        /// </summary>
        ulong Id { get; }

        /// <summary>
        /// Action type.
        /// </summary>
        string Action { get; }

        /// <summary>
        /// Action time (UTC).
        /// </summary>
        System.DateTime Time { get; }

        /// <summary>
        /// License ID.
        /// </summary>
        ulong License { get; }

        /// <summary>
        /// Device asociated with the activation session.
        /// </summary>
        Device Device { get; }
    }
}
