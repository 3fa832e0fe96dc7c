using System;
using System.Management;
using Microsoft.Win32;

namespace FOUA
{
    /// <summary>
    /// The security checks and fixes of the PC, asked of WMI and of the registry as Windows keeps
    /// them. Each answers false when it cannot tell or cannot act. The fixes are called by name
    /// through reflection (SecurityPanel), so none of them may be overloaded.
    /// </summary>
    public static partial class Frquency_of_Use
    {
        private const string FIREWALL_STANDARD_PROFILE = @"SYSTEM\CurrentControlSet\Services\SharedAccess\Parameters\FirewallPolicy\StandardProfile";
        private const string AUTOMATIC_UPDATES = @"SOFTWARE\Microsoft\Windows\CurrentVersion\WindowsUpdate\Auto Update";

        public static bool GetIfGuestAccountEnabled()
        {
            try
            {
                foreach (ManagementObject account in GetWmiObjects("SELECT * FROM Win32_UserAccount Where Name = 'Guest'"))
                    if (!(bool)account["Disabled"])
                        return true;
            }
            catch
            {
            }
            return false;
        }

        public static bool DisableGuestAccount()
        {
            try
            {
                bool disabled = false;
                foreach (ManagementObject account in GetWmiObjects("SELECT * FROM Win32_UserAccount Where Name = 'Guest'"))
                {
                    account["Disabled"] = true;
                    account.Put();
                    disabled = true;
                }
                return disabled;
            }
            catch
            {
                return false;
            }
        }

        public static bool GetIfAntivirusPresent()
        {
            return AnySecurityProduct("AntiVirusProduct", null, 0, false);
        }

        public static bool GetIfAntivirusEnabled()
        {
            return AnySecurityProduct("AntiVirusProduct", "onAccessScanningEnabled", 0x1000, true);
        }

        public static bool GetIfAntivirusUpToDate()
        {
            return AnySecurityProduct("AntiVirusProduct", "productUptoDate", 0x10, false);
        }

        public static bool Check3DPartyFirewallEnabled()
        {
            return AnySecurityProduct("FirewallProduct", "enabled", 0x1000, true);
        }

        /// <summary>
        /// True when Automatic Updates are on: AUOptions 2 to 5 (1 turns them off).
        /// </summary>
        public static bool GetIfPCIsUpWindowsUpdate()
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(AUTOMATIC_UPDATES))
                    return key != null && Convert.ToInt32(key.GetValue("AUOptions", 1)) > 1;
            }
            catch
            {
                return false;
            }
        }

        public static bool CheckWindowsFirewall()
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(FIREWALL_STANDARD_PROFILE))
                    return key != null && Convert.ToInt32(key.GetValue("EnableFirewall", 0)) == 1;
            }
            catch
            {
                return false;
            }
        }

        public static bool EnableWindowsFirewall()
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(FIREWALL_STANDARD_PROFILE))
                    key.SetValue("EnableFirewall", 1, RegistryValueKind.DWord);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool IsServiceRunning(string serviceName)
        {
            try
            {
                foreach (ManagementObject service in GetWmiObjects("SELECT * FROM Win32_Service Where Name = '" + serviceName + "'"))
                    if ("Running".Equals(service["State"]))
                        return true;
            }
            catch
            {
            }
            return false;
        }

        public static bool StopService(string serviceName)
        {
            try
            {
                bool stopped = false;
                foreach (ManagementObject service in GetWmiObjects("SELECT * FROM Win32_Service Where Name = '" + serviceName + "'"))
                {
                    // Win32_Service.StopService returns 0 on success.
                    ManagementBaseObject outParams = service.InvokeMethod("StopService", null, null);
                    stopped = Convert.ToUInt32(outParams["ReturnValue"]) == 0;
                }
                return stopped;
            }
            catch
            {
                return false;
            }
        }

        private static ManagementObjectCollection GetWmiObjects(string query)
        {
            ManagementScope scope = new ManagementScope(@"\\.\root\cimv2");
            return new ManagementObjectSearcher(scope, new SelectQuery(query)).Get();
        }

        /// <summary>
        /// Asks Security Center for its products of one class. Windows Vista and later keep them
        /// in root\SecurityCenter2, where productState packs the state (0x1000: on, 0x10:
        /// signatures out of date); Windows XP keeps them in root\SecurityCenter with a boolean
        /// property each. A null property asks only whether any product is there.
        /// </summary>
        private static bool AnySecurityProduct(string className, string xpProperty, uint stateFlag, bool flagSetMeansTrue)
        {
            foreach (string securityCenter in new string[] { "SecurityCenter2", "SecurityCenter" })
            {
                try
                {
                    bool found = false;
                    foreach (ManagementObject product in new ManagementObjectSearcher(@"\\.\ROOT\" + securityCenter, "Select * from " + className).Get())
                    {
                        found = true;
                        if (xpProperty == null)
                            return true;
                        if (securityCenter == "SecurityCenter2" ? ((Convert.ToUInt32(product["productState"]) & stateFlag) != 0) == flagSetMeansTrue : (bool)product[xpProperty])
                            return true;
                    }
                    if (found)
                        return false;
                }
                catch
                {
                    // No such namespace on this version of Windows: ask the other one.
                }
            }
            return false;
        }
    }
}
