/*
 * Builds a machine fingerprint from three sources: BIOS and baseboard properties read through WMI,
 * and processor figures from GetSystemInfo. Each source is turned into text and hashed with
 * SHA-256. The three hex digests are then joined and hashed once more. The result is computed on
 * the first call to GetComputerHash and kept in a static field, so every instance in the process
 * returns the same string.
 */
namespace FlashCommander
{
    using System;
    using System.Security.Cryptography;
    using System.Collections.Generic;
    using System.Management;
    using System.Text;
    using System.ComponentModel;

    public class HashGenerator
    {
        /// <summary>
        /// Shared by all instances. It stays null until the first GetComputerHash call finishes,
        /// then holds 64 uppercase hex characters.
        /// </summary>
        private static string _computerHash = null;
        private static readonly object _syncRoot = new object();

        /// <summary>
        /// The Description attributes carry the WMI class names that GetHWInfo queries. CPU's is
        /// not queried, because GetHWInfo reads processor data from GetSystemInfo instead.
        /// </summary>
        private enum HWInfoType
        {
            [Description("Win32_BIOS")]
            BIOS,
            [Description("Win32_Processor")]
            CPU,
            [Description("Win32_BaseBoard")]
            MB
        }

        public string GetComputerHash()
        {
            // Double-checked locking: the outer test skips the lock once the value is set, and the
            // inner test stops a thread that waited on the lock from computing the value a second
            // time.
            if (_computerHash == null)
            {
                lock (_syncRoot)
                {
                    if (_computerHash == null)
                    {
                        var sha256 = SHA256.Create();
                        var hwInfo = new List<string>();
                        // The order BIOS, CPU, MB is part of the result, so reordering these three
                        // lines changes the final hash.
                        hwInfo.Add(GetString(sha256.ComputeHash(GetBytes(GetHWInfo(HWInfoType.BIOS)))));
                        hwInfo.Add(GetString(sha256.ComputeHash(GetBytes(GetHWInfo(HWInfoType.CPU)))));
                        hwInfo.Add(GetString(sha256.ComputeHash(GetBytes(GetHWInfo(HWInfoType.MB)))));

                        // Three 64-character hex digests make a 192-character string, which is
                        // hashed again below.
                        var full = "";
                        foreach (var item in hwInfo)
                        {
                            full += item;
                        }

                        _computerHash = GetString(sha256.ComputeHash(GetBytes(full)));
                    }

                }
            }

            return _computerHash;
        }

        private byte[] GetBytes(string str)
        {
            // Two bytes per char: "AB" gives 4 bytes, copied raw from the char array in the
            // machine's byte order, so no text encoding is applied.
            byte[] bytes = new byte[str.Length * sizeof(char)];
            System.Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }

        private string GetString(byte[] bytes)
        {
            var builder = new StringBuilder();
            foreach (var item in bytes)
            {
                // X2 pads to two uppercase digits, so 10 becomes "0A" and a 32-byte digest becomes
                // 64 characters.
                builder.Append(string.Format("{0:X2}", item));
            }
            return builder.ToString();
        }

        private string[] GetHWInfoProperties(HWInfoType type)
        {
            // CPU has no case and gets this empty array, but GetHWInfo never asks for it.
            var properties = new string[]{ };
            switch (type)
            {
                case HWInfoType.BIOS:
                    properties = new string[] 
                    {
                        "BuildNumber", 
                        "IdentificationCode",
                        "InstallDate",
                        "Manufacturer",
                        "SerialNumber",
                        "ReleaseDate"
                    };
                    break;
                case HWInfoType.MB:
                    properties = new string[] 
                    {
                        "InstallDate",
                        "Manufacturer",
                        "Model",
                        "Name",
                        "OtherIdentifyingInfo",
                        "SerialNumber",
                        "SlotLayout"
                    };
                    break;
            }
            return properties;
        }

        private string GetHWInfo(HWInfoType type)
        {
            var builder = new StringBuilder();
            try
            {
                if (type != HWInfoType.CPU)
                {
                    using (System.Management.ManagementClass mc = 
                        new System.Management.ManagementClass(Utils.GetEnumDescription(type)))
                    {

                        using (ManagementObjectCollection moc = mc.GetInstances())
                        {
                            // Each instance contributes its values in the listed order, each
                            // followed by '|'. A null property appends nothing but still gets its
                            // separator.
                            foreach (ManagementObject mo in moc)
                            {
                                foreach (var key in this.GetHWInfoProperties(type))
                                {
                                    builder.Append(mo[key]).Append("|");
                                }
                            }
                        }
                    }
                }
                else
                {
                    // GetSystemInfo fills the struct passed by ref, and its fields are appended
                    // with no separators between them.
                    WinApi.SYSTEM_INFO sysInfo = default(WinApi.SYSTEM_INFO);
                    WinApi.GetSystemInfo(ref sysInfo);
                    builder.Append(sysInfo.dwNumberOfProcessors)
                           .Append(sysInfo.dwPageSize)
                           .Append(sysInfo.dwAllocationGranularity)
                           .Append(sysInfo.dwProcessorRevision)
                           .Append(sysInfo.dwProcessorLevel);
                }

            }
            catch (Exception ex)
            {
                // Errors are printed and swallowed, so whatever was gathered before the failure,
                // possibly an empty string, is still returned and hashed.
                Console.WriteLine(ex.Message);
            }

            return builder.ToString();
        }

      

    }
}
