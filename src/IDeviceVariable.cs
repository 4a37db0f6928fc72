using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Device variable interface.
    /// </summary>
    [Guid("90C36DA6-B31B-489B-ADC7-3853BF84AFEB")]
    public interface IDeviceVariable
    {
        /// <summary>
        /// Database ID.
        /// </summary>
        uint ID { get; set; }

        /// <summary>
        /// Date of creation.
        /// </summary>
        System.DateTime CreatedAt { get; set; }

        /// <summary>
        /// Variable.
        /// </summary>
        string Variable { get; set; }

        /// <summary>
        /// Value.
        /// </summary>
        string Value { get; set; }

        /// <summary>
        /// Related device.
        /// </summary>
        ulong Device { get; set; }
    }
}
