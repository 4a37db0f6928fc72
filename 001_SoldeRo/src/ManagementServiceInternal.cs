using SoldeRo.Dto;

namespace SoldeRo
{
    /// <summary>
    /// Internal subclass of BaseManagementService that adds no members of its own, so all of its
    /// behaviour comes from the base class.
    /// </summary>
    internal class ManagementServiceInternal : BaseManagementService
    {
    }
}
