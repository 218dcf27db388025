/*
 * Carries a version string and a 64-bit length value.
 */
using System;

namespace Android_SeriaPort.Model
{
    public class AndroidInfo
    {
        public string Version { get; set; }
        public Int64 Lenght { get; set; }
    }
}
