/*
 * Gives DeviceLicense a parameterless constructor so it can be created empty and filled through
 * its properties.
 */
using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    public partial class DeviceLicense : IDeviceLicense
    {
        public DeviceLicense()
        {
        }
    }
}
