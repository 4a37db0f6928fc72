using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("90C36DA6-B31B-489B-ADC7-3853BF84AFEB")]
    [Serializable]
    public class DeviceVariable : IDeviceVariable
    {
        public DeviceVariable()
        {
        }
        
        /// <summary>
        /// ID, CreatedAt and Device stay at their defaults until the server assigns them.
        /// </summary>
        public DeviceVariable(string name, string value)
        {
            Variable = name;
            Value = value;
        }
        public uint ID { get; set; }
        public DateTime CreatedAt { get; set; }
        public string Variable { get; set; }
        public string Value { get; set; }
        public ulong Device { get; set; }
    }
}
