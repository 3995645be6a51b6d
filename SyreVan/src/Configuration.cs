using Microsoft.Win32;

namespace SyreVan
{
    public static class Configuration
    {
        /// <summary>
        /// Machine-wide settings under HKLM\SOFTWARE\SyreVan.
        /// </summary>
        public static class RegistrySettings
        {
            /// <summary>
            /// Reads a value in the registry view asked for; a missing key or value reads as null.
            /// </summary>
            public static string Get(string name, RegistryView registryView)
            {
                using (var machine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, registryView))
                using (var key = machine.OpenSubKey(@"SOFTWARE\SyreVan"))
                    return key?.GetValue(name) as string;
            }
        }
    }
}
