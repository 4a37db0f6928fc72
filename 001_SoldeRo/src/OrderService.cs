using SoldeRo.Dto;
using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// COM-visible order service. It brings no members of its own, so the behaviour of
    /// IOrderService and IService must come from BaseService. ManagementService creates it with its
    /// configuration.
    /// </summary>
    [ComVisible(true)]
    [Guid("131D87BF-B820-4213-8AD4-631FACB51937")]
    [ClassInterface(ClassInterfaceType.None)]
    [Serializable]
    public class OrderService : BaseService, IOrderService, IService
    {
    }
}
