using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Product custom field interface.
    /// </summary>
    [Guid("86B3C44D-42AF-43B1-A37A-E122EEFDC649")]
    public interface IProductCustomField
    {
        /// <summary>
        /// ID.
        /// </summary>
        uint Id { get; }

        /// <summary>
        /// Default value of the field.
        /// </summary>
        string DefaultValue { get; }

        /// <summary>
        /// Product ID of the field.
        /// </summary>
        ulong Product { get; }

        /// <summary>
        /// Name of the field.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Description of the field.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Data type of the field.
        /// </summary>
        string DataType { get; }
    }
}
