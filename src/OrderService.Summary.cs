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
    public partial class OrderService
    {
    }
}
