/*
 * Lets a DeviceVariable be created empty or from a name and value, leaving the ids and timestamps
 * unset.
 */
using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    public partial class DeviceVariable : IDeviceVariable
    {
        public DeviceVariable()
        {
        }
        
        /// <summary>
        /// The name goes into Variable.
        /// </summary>
        public DeviceVariable(string name, string value)
        {
            Variable = name;
            Value = value;
        }
    }
}
