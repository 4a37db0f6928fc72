using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("F7917FF4-D6FF-4B68-A0A0-ED4F58676FE8")]
    [Serializable]
    public class DeviceLicense : IDeviceLicense
    {
        public DeviceLicense()
        {
        }

        public ulong ID { get; set; }

        public string LicenseKey { get; set; }

        public LicenseUser[] LicenseUsers { get; set; }
    }
}
