/*
 * Looks up a logical disk's volume serial number through a WMI query, returning "None" when no
 * disk matches or the matching disk reports no serial.
 */
using System;
using System.Linq;
using System.Management;

namespace OracleProfiler
{
    class WMI
    {
        public static string GetSerialNumberHD(string unita)
        {
            string serialNumber = "None";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select DeviceID, VolumeSerialNumber from Win32_LogicalDisk");
            ManagementObjectCollection coll = searcher.Get();
            foreach (ManagementBaseObject vo in coll)
            {
                object tmpDevName = vo["DeviceID"];
                object tmpSerial = vo["VolumeSerialNumber"];
                // Compares the start of the device ID without regard to case, so "c" or "C:" both
                // select "C:"; only the first matching disk is used.
                if (tmpDevName != null && string.Compare(((string)tmpDevName).Substring(0, unita.Length), unita, true) == 0)
                {
                    // A matching disk without a serial keeps the "None" default.
                    if (tmpSerial == null)
                    {
                        break;
                    }

                    serialNumber = ((string)tmpSerial).Trim();
                    break;
                }
            }
            coll.Dispose();
            searcher.Dispose();
            return serialNumber;
        }
    }
}
