using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Fixed COM interface GUID; changing it breaks COM clients bound to it.
    /// </summary>
    [Guid("3AE36F1E-4794-392D-9C59-8458E97F2E34")]
    public interface ICustomField
    {
        string Name { get; }

        string Value { get; }

        uint Id { get; }

        string DataType { get; }

        string Description { get; }
    }
}
