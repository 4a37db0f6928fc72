using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    [Guid("AD09997B-1855-3B6B-AEB5-613DC8474AE5")]
    public static partial class LicenseTypeExtensions
    {
    }
}
