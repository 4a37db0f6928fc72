using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Custom field interface.
    /// Fixed COM interface GUID; changing it breaks COM clients bound to it.
    /// </summary>
    [Guid("3AE36F1E-4794-392D-9C59-8458E97F2E34")]
    public interface ICustomField
    {
        /// <summary>
        /// Name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Value.
        /// </summary>
        string Value { get; }

        /// <summary>
        /// Field ID.
        /// </summary>
        uint Id { get; }

        /// <summary>
        /// Data type.
        /// </summary>
        string DataType { get; }

        /// <summary>
        /// Description.
        /// </summary>
        string Description { get; }
    }
}
