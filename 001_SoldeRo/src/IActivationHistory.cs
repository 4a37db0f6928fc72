using System.Runtime.InteropServices;
using System;

namespace SoldeRo
{
    /// <summary>
    /// Fixed GUID keeps the COM identity stable; do not change it.
    /// </summary>
    [Guid("8CAA9865-EB60-4326-A7E8-56274FECB2AE")]
    public interface IActivationHistory
    {
        ulong Id { get; }

        string Action { get; }

        DateTime Time { get; }

        ulong License { get; }

        Device Device { get; }
    }
}
