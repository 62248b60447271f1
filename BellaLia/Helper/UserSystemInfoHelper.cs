/*
 * Gathers this machine's OS, hardware, network and browser details, mostly through WMI queries and
 * the registry, flattens them into a UserSystemConfigurationDTO and posts that to the server.
 * GetSystemInfo runs every collector once. Most collectors catch their own errors and return an
 * empty or partial list or a fallback string, GetRAMInfo and GetGPUInfo return null, and
 * GetInstalledBrowsers lets registry errors escape. SendUserSystemInfoToServerAsync checks the
 * token before collecting and turns any exception into false. UpdateLastSyncTime separately stamps
 * the time of this sync into the settings' sync list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Threading.Tasks;
using BellaLia.Common;
using BellaLia.DTOModel;
using static BellaLia.Service.DBHandlerService;
using Newtonsoft.Json;
using System.Management;


namespace BellaLia.Helper
{
    internal class UserSystemInfoHelper
    {
        /// <summary>
        /// This is a relative path, not a full URL, and it is handed to PostAPI on each send.
        /// </summary>
        private static readonly string _apiUrl = "api/services/app/desktoptrackeractivitylog/CreateUserSystemInformationData";

        /// <summary>
        /// The initializers run in the order written, so each collector queries WMI or the registry
        /// once per call. An exception from a collector without its own catch, such as
        /// GetInstalledBrowsers, leaves this method and reaches the caller.
        /// </summary>
        public static UserSystemInfoDTO GetSystemInfo()
        {
            return new UserSystemInfoDTO
            {
                OSVersion = GetOSVersion(),
                OSName = GetOSName(),
                OSDescription = RuntimeInformation.OSDescription,
                OSArchitecture = Convert.ToString(RuntimeInformation.OSArchitecture),
                ProcessorInfo = GetProcessorInfo(),
                DiskInfo = GetDiskInfo(),
                RAMDetail = GetRAMInfo(),
                GPUInfo = GetGPUInfo(),
                MachineName = Environment.MachineName,
                Username = Environment.UserName,
                NetworkInterfaces = GetNetworkInterfaces(),
                DriveSerials = GetDriveSerialNumbers(),
                CPUDetails = GetCPUDetailedInfo(),
                Motherboard = GetMotherboardInfo(),
                RAMSpeeds = GetRAMSpeeds(),
                InstalledBrowser = GetInstalledBrowsers(),
                DefaultBrowser = GetDefaultBrowser(),
                ActiveAntivirus = GetActiveAntivirus()
            };
        }

        /// <summary>
        /// Adds one entry per Win32_Processor row, so a two-socket machine gives two names. A row
        /// without a Name adds null. On a WMI error the names gathered so far are returned.
        /// </summary>
        private static List<string> GetProcessorInfo()
        {
            var cpuNames = new List<string>();

            try
            {
                using (var searcher = new ManagementObjectSearcher("SELECT Name FROM Win32_Processor"))
                {
                    foreach (var obj in searcher.Get())
                    {
                        cpuNames.Add(obj["Name"]?.ToString()!);
                    }
                    return cpuNames;
                }
            }
            catch (Exception)
            {
                return cpuNames;
            }
        }

        /// <summary>
        /// Sums every module's Capacity in bytes and reports per-slot and total sizes in whole
        /// gigabytes using integer division by 1024^3. For example, two 8589934592-byte modules
        /// give 8 each and a total of 16. Any failure returns null, and the later mapping then
        /// throws inside SendUserSystemInfoToServerAsync's catch.
        /// </summary>
        private static RAMDetail GetRAMInfo()
        {
            try
            {
                ulong totalCapacity = 0;
                using (var searcher = new ManagementObjectSearcher("SELECT BankLabel,DeviceLocator, Capacity FROM Win32_PhysicalMemory"))
                {
                    RAMDetail ramDetail = new RAMDetail();
                    List<RAMInfo> lstInfo = new();
                    foreach (ManagementObject obj in searcher.Get())
                    {
                        // Convert bytes to GB
                        string bankLabel = obj["BankLabel"]?.ToString() ?? "Unknown";
                        string deviceLocator = obj["DeviceLocator"]?.ToString() ?? "Unknown";
                        // The cast unboxes, so it succeeds only when the value arrives as a ulong.
                        ulong capacityBytes = (ulong)(obj["Capacity"]);
                        totalCapacity += capacityBytes;
                        // The value is truncated before conversion: 12884901888 bytes gives 12,
                        // and anything under 1073741824 bytes gives 0.
                        string capacityGB = (capacityBytes / (1024 * 1024 * 1024)).ToString();
                        RAMInfo rInfo = new()
                        {
                            RAMSlotName = bankLabel,
                            DeviceLocator = deviceLocator,
                            Size = Convert.ToDouble(capacityGB),
                        };
                        lstInfo.Add(rInfo);
                    }
                    ramDetail.RAMInfo = lstInfo;
                    ramDetail.RAMTotalSize = totalCapacity / (1024 * 1024 * 1024);
                    return ramDetail;
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine("Error getting RAM info: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds one entry per ready logical drive, with total and free space in whole gigabytes:
        /// 511101108224 bytes becomes "476 GB". The physical-disk query only feeds a type guess. A
        /// media type containing "solid" counts as SSD and anything else as HDD. A drive takes that
        /// type only when its name starts with a device id stripped of backslashes; otherwise it
        /// stays "Unknown". On an error the drives added so far are returned.
        /// </summary>
        private static List<DiskInfo> GetDiskInfo()
        {
            List<DiskInfo> disks = new List<DiskInfo>();

            // Map drive letters to physical disk types (SSD/HDD)
            Dictionary<string, string> diskTypeMap = new Dictionary<string, string>();

            try
            {
                using (var searcher = new ManagementObjectSearcher("SELECT DeviceID, MediaType FROM Win32_DiskDrive"))
                {
                    // A null DeviceID makes the dictionary write throw. Control then jumps to the
                    // catch and an empty list comes back, because no logical drives have been
                    // added yet.
                    foreach (ManagementObject disk in searcher.Get())
                    {
                        string? deviceID = disk["DeviceID"]?.ToString(); // e.g. \\.\PHYSICALDRIVE0
                        string? mediaType = disk["MediaType"]?.ToString(); // e.g. "SSD" or "HDD" often not reliable directly

                        // Infer disk type more generically (MediaType might be unreliable)
                        string diskType = mediaType?.ToLower().Contains("solid") == true ? "SSD" : "HDD";

                        // Note: physical disk ID isn't directly mapping to drive letters in DriveInfo
                        // So we just collect this info generically
                        diskTypeMap[deviceID] = diskType;
                    }
                }

                // Get logical disks
                foreach (DriveInfo d in DriveInfo.GetDrives().Where(d => d.IsReady))
                {
                    // Try to guess if disk is SSD/HDD based on disk inventory (best guess, may be generic "Unknown")
                    string diskType = "Unknown";

                    // Just assign the first disk type found
                    foreach (var kvp in diskTypeMap)
                    {
                        // The first matching entry wins, and the dictionary's enumeration order
                        // decides which entry that is.
                        if (d.Name.StartsWith(kvp.Key.Replace("\\", "")))
                        {
                            diskType = kvp.Value;
                            break;
                        }
                    }

                    // Integer division applies here too, so 1610612736 free bytes reports "1 GB",
                    // not 1.5.
                    disks.Add(new DiskInfo
                    {
                        Name = d.Name,
                        TotalSizeGB = (d.TotalSize / (1024 * 1024 * 1024)) + " GB",
                        FreeSpaceGB = (d.TotalFreeSpace / (1024 * 1024 * 1024)) + " GB",
                        Type = diskType  // Could possibly be "Unknown" if can't detect
                    });
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error getting Disk info: " + ex.Message);
            }

            return disks;
        }

        /// <summary>
        /// Lists each named video controller with AdapterRAM in gigabytes rounded to two decimals,
        /// and a missing AdapterRAM shows as "0 GB". It returns null, not an empty list, when no
        /// named controller is found or any error occurs. That is why GPUInfo on the posted DTO is
        /// nullable.
        /// </summary>
        private static List<GPUInfo>? GetGPUInfo()
        {
            try
            {
                List<GPUInfo> gpuInfoList = new List<GPUInfo>();

                using ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_VideoController");
                foreach (ManagementObject queryObj in searcher.Get())
                {
                    string? name = queryObj["Name"]?.ToString();
                    object adapterRAM = queryObj["AdapterRAM"];
                    double memoryGB = 0;

                    if (adapterRAM != null)
                    {
                        ulong ramBytes = Convert.ToUInt64(adapterRAM);
                        // Floating-point division keeps fractions: 1610612736 bytes gives 1.5,
                        // shown as "1.5 GB" with the current culture's decimal separator.
                        memoryGB = Math.Round(ramBytes / (1024.0 * 1024 * 1024), 2);
                    }

                    if (!string.IsNullOrEmpty(name))
                    {
                        gpuInfoList.Add(new GPUInfo
                        {
                            Name = name,
                            Memory = memoryGB + " GB"
                        });
                    }
                }
                if (gpuInfoList.Count == 0) return null;
                return gpuInfoList;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Adds one entry per adapter. An adapter without an IPv4 unicast address gets "N/A". The
        /// MAC is shown as hyphen-separated hex pairs such as "00-1A-2B-3C-4D-5E", and an adapter
        /// with no physical address yields an empty string. An error stops the loop but keeps the
        /// adapters already added.
        /// </summary>
        private static List<NetworkInfo> GetNetworkInterfaces()
        {
            var interfaces = new List<NetworkInfo>();

            try
            {
                NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();

                foreach (NetworkInterface ni in networkInterfaces)
                {
                    IPInterfaceProperties properties = ni.GetIPProperties();

                    // Safely find the IPv4 address if present
                    var iPv4Address = properties.UnicastAddresses
                                        .FirstOrDefault(ip => ip.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork);

                    interfaces.Add(new NetworkInfo
                    {
                        InterfaceName = ni.Name,
                        IPAddress = iPv4Address?.Address.ToString() ?? "N/A",
                        MACAddress = BitConverter.ToString(ni.GetPhysicalAddress().GetAddressBytes())
                    });
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error getting Network interfaces: " + ex.Message);
            }

            return interfaces;
        }

        /// <summary>
        /// Adds one entry per physical disk, with surrounding spaces trimmed from the serial
        /// number. Either value is null when the property is absent. The posted DTO keeps only the
        /// first disk's serial and model.
        /// </summary>
        private static List<DriveSerialInfo> GetDriveSerialNumbers()
        {
            var drives = new List<DriveSerialInfo>();

            try
            {
                // Fetch serial number and model of physical drives
                using (var searcher = new ManagementObjectSearcher("SELECT SerialNumber, Model FROM Win32_DiskDrive"))
                {
                    foreach (ManagementObject disk in searcher.Get())
                    {
                        string? serial = disk["SerialNumber"]?.ToString()?.Trim();
                        string? model = disk["Model"]?.ToString();

                        drives.Add(new DriveSerialInfo
                        {
                            Model = model,
                            SerialNumber = serial
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error getting Drive serial numbers: " + ex.Message);
            }

            return drives;
        }

        /// <summary>
        /// Keeps every numeric field as text, exactly as WMI formats it, so a MaxClockSpeed of 3600
        /// stays "3600" with no unit added.
        /// </summary>
        private static List<CPUDetailInfo> GetCPUDetailedInfo()
        {
            var cpuDetails = new List<CPUDetailInfo>();

            try
            {
                using (var searcher = new ManagementObjectSearcher("SELECT Name, NumberOfCores, NumberOfLogicalProcessors, MaxClockSpeed FROM Win32_Processor"))
                {
                    foreach (ManagementObject proc in searcher.Get())
                    {
                        string? name = proc["Name"]?.ToString();
                        string? cores = proc["NumberOfCores"]?.ToString();
                        string? threads = proc["NumberOfLogicalProcessors"]?.ToString();
                        string? clockSpeed = proc["MaxClockSpeed"]?.ToString();

                        cpuDetails.Add(new CPUDetailInfo
                        {
                            CPUName = name,
                            CPUClockSpeed = clockSpeed,
                            CPUCores = cores,
                            CPULogicalProcessor = threads
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error getting CPU details: " + ex.Message);
            }

            return cpuDetails;
        }

        /// <summary>
        /// Convert.ToString turns a null Manufacturer or Product into an empty string rather than
        /// null.
        /// </summary>
        private static List<MotherboardInfo> GetMotherboardInfo()
        {
            List<MotherboardInfo> motherboardInfos = new List<MotherboardInfo>();
            try
            {
                using (var searcher = new ManagementObjectSearcher("SELECT Manufacturer, Product FROM Win32_BaseBoard"))
                {
                    foreach (ManagementObject board in searcher.Get())
                    {
                        motherboardInfos.Add(new MotherboardInfo
                        {
                            MotherboardName = Convert.ToString(board["Manufacturer"]),
                            BaseboardProduct = Convert.ToString(board["Product"]),
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error getting Motherboard info: " + ex.Message);
            }
            return motherboardInfos;

        }

        /// <summary>
        /// Queries the same WMI class as GetRAMInfo again rather than reusing its rows. Only the
        /// first row's Speed is posted.
        /// </summary>
        private static List<RAMSpeedInfo> GetRAMSpeeds()
        {
            var ramSpeeds = new List<RAMSpeedInfo>();

            try
            {
                using (var searcher = new ManagementObjectSearcher(@"SELECT BankLabel,DeviceLocator, Speed FROM Win32_PhysicalMemory"))
                {
                    foreach (ManagementObject mem in searcher.Get())
                    {
                        string? bank = mem["BankLabel"]?.ToString();
                        string? speed = mem["Speed"]?.ToString(); // MHz
                        string? DeviceLocator = mem["DeviceLocator"]?.ToString();

                        ramSpeeds.Add(new RAMSpeedInfo
                        {
                            Bank = bank,
                            Speed = speed,
                            DeviceLocator = DeviceLocator
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error getting RAM speed: " + ex.Message);
            }

            return ramSpeeds;
        }

        /// <summary>
        /// Returns the Caption of the first operating-system row. It falls back to "Unknown OS"
        /// when there are no rows, the Caption is null, or an error occurs.
        /// </summary>
        private static string GetOSName()
        {
            try
            {
                using (var searcher = new ManagementObjectSearcher("SELECT Caption FROM Win32_OperatingSystem"))
                {
                    foreach (ManagementObject os in searcher.Get())
                    {
                        return os["Caption"]?.ToString()! ?? "Unknown OS";
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error getting OS name: " + ex.Message);
            }

            return "Unknown OS";
        }

        /// <summary>
        /// Major 10, Minor 0 and Build 19045 give "Version: 10.0.19045", and the revision is
        /// dropped.
        /// </summary>
        private static string GetOSVersion()
        {
            Version version = Environment.OSVersion.Version;
            return $"Version: {version.Major}.{version.Minor}.{version.Build}";
        }

        /// <summary>
        /// Reads the machine-wide browser registrations under both the main and the WOW6432Node
        /// paths. A browser is listed only when its open command resolves to an executable that
        /// exists on disk. The key's default value supplies the name, and the executable path is
        /// used when that value is absent. Distinct drops names found under both paths. With no try
        /// block, a registry error propagates out through GetSystemInfo.
        /// </summary>
        private static List<string> GetInstalledBrowsers()
        {
            var browsers = new List<string>();

            string[] registryPaths =
            {
                @"SOFTWARE\Clients\StartMenuInternet",
                @"SOFTWARE\WOW6432Node\Clients\StartMenuInternet"
            };

            foreach (var rootPath in registryPaths)
            {
                using (var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(rootPath))
                {
                    if (key == null) continue;

                    foreach (var subKeyName in key.GetSubKeyNames())
                    {
                        using (var browserKey = key.OpenSubKey(subKeyName))
                        {
                            var displayName = (string?)browserKey?.GetValue(null); // Default value is the friendly name

                            using (var commandKey = browserKey?.OpenSubKey(@"shell\open\command"))
                            {
                                var path = (string?)commandKey?.GetValue(null);
                                if (!string.IsNullOrEmpty(path))
                                {
                                    string exePath = ExtractExecutablePath(path);
                                    if (File.Exists(exePath))
                                    {
                                        browsers.Add(displayName ?? exePath);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return browsers.Distinct().ToList();
        }

        /// <summary>
        /// Strips arguments from a registry command line. A quoted command returns the text inside
        /// the first pair of quotes, so "C:\Apps\web.exe" --new-window, quotes included, gives
        /// C:\Apps\web.exe. An unquoted command is cut at its first space, so C:\web.exe -a gives
        /// C:\web.exe. With no closing quote, an empty pair of quotes (endQuote is 1), or no space
        /// after the first character, the command comes back unchanged.
        /// </summary>
        private static string ExtractExecutablePath(string command)
        {
            // Remove arguments and quotes
            if (command.StartsWith("\""))
            {
                int endQuote = command.IndexOf('"', 1);
                if (endQuote > 1)
                    return command.Substring(1, endQuote - 1);
            }
            else
            {
                int exeEnd = command.IndexOf(' ');
                if (exeEnd > 0)
                    return command.Substring(0, exeEnd);
            }

            return command;
        }


        /// <summary>
        /// Looks up the current user's http handler: first the ProgId under UserChoice, then the
        /// ApplicationName under that ProgId's Application key. It falls back to the ProgId when no
        /// name is found, and to "Unknown" when the key or ProgId is missing. On an exception it
        /// returns DesktopTrackerMessage.Error plus the message, which is then posted as the
        /// browser value.
        /// </summary>
        private static string GetDefaultBrowser()
        {
            try
            {
                using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
                    @"Software\Microsoft\Windows\Shell\Associations\UrlAssociations\http\UserChoice"))
                {
                    if (key != null)
                    {
                        // Get the ProgId value from the UserChoice key
                        var progId = key.GetValue("ProgId") as string;
                        if (!string.IsNullOrEmpty(progId))
                        {
                            // Look up friendly browser name from registry under HKEY_CLASSES_ROOT\[ProgId]\Application
                            using (var appKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(progId + @"\Application"))
                            {
                                if (appKey != null)
                                {
                                    var appName = appKey.GetValue("ApplicationName") as string;
                                    if (!string.IsNullOrEmpty(appName))
                                    {
                                        return appName; // Friendly name like "Google Chrome"
                                    }
                                }
                            }
                            return progId; // fallback to ProgId if friendly name not found
                        }
                    }
                }

                return "Unknown";
            }
            catch (Exception ex)
            {
                return DesktopTrackerMessage.Error + ex.Message;
            }
        }

        /// <summary>
        /// Reports only the first product that has a display name, as that name with its decoded
        /// status in parentheses, and ignores any further products. With none it returns "Unknown",
        /// and on an error it returns the error text.
        /// </summary>
        private static string GetActiveAntivirus()
        {
            try
            {
                using (var searcher = new ManagementObjectSearcher(
                    @"root\SecurityCenter2", "SELECT displayName, productState FROM AntivirusProduct"))
                {
                    foreach (ManagementObject mo in searcher.Get())
                    {
                        var name = mo["displayName"] as string;
                        if (!string.IsNullOrEmpty(name))
                        {
                            int productState = Convert.ToInt32(mo["productState"]);
                            string status = DecodeAntivirusStatus(productState);
                            return $"{name} ({status})";
                        }
                    }
                }
                return "Unknown";
            }
            catch (Exception ex)
            {
                return DesktopTrackerMessage.Error + ex.Message;
            }
        }

        /// <summary>
        /// Shifts right by 8 bits and keeps one byte. For example, 0x041000 becomes 0x0410, masking
        /// keeps 0x10, and the result is "Up to date". 0x041100 keeps 0x11 and gives "Unknown
        /// status (0x11)".
        /// </summary>
        private static string DecodeAntivirusStatus(int productState)
        {
            int defStatus = (productState >> 8) & 0xFF;

            return defStatus switch
            {
                0x00 => "Outdated",
                0x10 => "Up to date",
                _ => $"Unknown status (0x{defStatus:X2})"
            };
        }

        /// <summary>
        /// Returns true only when the token is valid, the snapshot maps, and the server replies
        /// with a success status, checked in that order. An invalid token skips all collection.
        /// Every exception, including ones from the collectors and the first-entry mapping, is
        /// printed and turned into false. It does not record the sync time.
        /// </summary>
        public static async Task<bool> SendUserSystemInfoToServerAsync()
        {
            try
            {
                if (!TokenHelper.ValidateAccessToken()) //If token is expired or login again date is expired return false.
                {
                    return false;
                }

                var userSystemInfoData = SetPostSystemInformationData(GetSystemInfo());
                if (userSystemInfoData == null)
                {
                    Console.WriteLine("❌ Data cannot be null");
                    return false;
                }

                HttpResponseMessage response = await APIRequestHelper.PostAPI<UserSystemConfigurationDTO>(userSystemInfoData, _apiUrl, "send user system info failure");
                // A non-success status is not an exception, so it is handled here and returns
                // false.
                if (response.IsSuccessStatusCode)
                {
                    Console.WriteLine("✅ Data sent successfully.");
                    return true;
                }
                else
                {
                    Console.WriteLine($"❌ Server error - {response.StatusCode}");
                }
                return false;

            }
            catch (Exception ex)
            {
                Console.WriteLine("❌ Attempt failed: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Keeps only the first element of the processor, CPU detail, drive, motherboard and RAM
        /// speed lists, so a two-disk machine posts only the first disk's serial. Each of those
        /// lists must be non-empty and RAMDetail non-null, or the indexing throws and the caller
        /// returns false. The public IP, local IP and user id are fetched fresh here rather than
        /// taken from the snapshot.
        /// </summary>
        private static UserSystemConfigurationDTO SetPostSystemInformationData(UserSystemInfoDTO systemInfo)
        {
            UserSystemConfigurationDTO postSystemInfo = new()
            {
                BaseboardProduct = systemInfo.Motherboard[0].BaseboardProduct,
                CPUName = systemInfo.CPUDetails[0].CPUName,
                DefaultBrowser = systemInfo.DefaultBrowser,
                DriveModel = systemInfo.DriveSerials[0].Model,
                DriveSerialNumber = systemInfo.DriveSerials[0].SerialNumber,
                GPUInfo = systemInfo.GPUInfo,
                InstalledBrowser = systemInfo.InstalledBrowser,
                MachineName = systemInfo.MachineName,
                MotherboardName = systemInfo.Motherboard[0].MotherboardName,
                OSArchitecture = systemInfo.OSArchitecture,
                OSDescription = systemInfo.OSDescription,
                OSName = systemInfo.OSName,
                OSVersion = systemInfo.OSVersion,
                ProcessorInfo = systemInfo.ProcessorInfo[0],
                RamSpeed = systemInfo.RAMSpeeds[0].Speed,
                RAMTotalSize = systemInfo.RAMDetail.RAMTotalSize.ToString(),
                Username = systemInfo.Username,
                NetworkInterfaces = systemInfo.NetworkInterfaces,
                PublicIP = IPHelper.GetIPAddress(true),
                LocalIP = IPHelper.GetIPAddress(false),
                UserId = UserDetailsService.GetUserId()
            };
            MapDiskInformation(systemInfo, postSystemInfo); //Mapping disk information
            MapRAMInformation(systemInfo, postSystemInfo); //Mapping ram information
            return postSystemInfo;
        }



        /// <summary>
        /// Sizes are already whole gigabytes, so converting the double to decimal is exact: 8.0
        /// becomes 8.
        /// </summary>
        private static void MapRAMInformation(UserSystemInfoDTO systemInfo, UserSystemConfigurationDTO postSystemInfo)
        {
            postSystemInfo.RamInfo = new List<RAMInformation>();
            foreach (var item in systemInfo.RAMDetail.RAMInfo) //Mapping ram information
            {
                postSystemInfo.RamInfo.Add(new RAMInformation
                {
                    DeviceLocator = item.DeviceLocator,
                    RAMSlotName = item.RAMSlotName,
                    Size = Convert.ToDecimal(item.Size)
                });
            }
        }
        /// <summary>
        /// Copies each disk's fields unchanged into a new list. An empty disk list posts an empty
        /// list, not null.
        /// </summary>
        private static void MapDiskInformation(UserSystemInfoDTO systemInfo, UserSystemConfigurationDTO postSystemInfo)
        {
            postSystemInfo.DiskInfo = new List<DiskInformation>();
            foreach (var item in systemInfo.DiskInfo) //Mapping disk information
            {
                postSystemInfo.DiskInfo.Add(new DiskInformation
                {
                    Name = item.Name,
                    FreeSpaceGB = item.FreeSpaceGB,
                    TotalSizeGB = item.TotalSizeGB,
                    Type = item.Type
                });
            }
        }
        /// <summary>
        /// Stores the current local time under the UserSystemInfoSync key, where each entry has the
        /// form key|time. It rewrites the first entry whose key matches, and otherwise appends a
        /// new entry. A missing or empty list is replaced by a one-entry list. The time uses
        /// DateTime's default, culture-dependent text form.
        /// </summary>
        public static async Task UpdateLastSyncTime()
        {
            var syncDataList = SettingPropertyHelper.GetProperties().SyncDataList;
            var syncTime = DateTime.Now;
            if (syncDataList == null || syncDataList.Count == 0)
            {
                syncDataList = new System.Collections.Specialized.StringCollection
                {
                    DesktopTrackerVariable.UserSystemInfoSync + "|" + syncTime.ToString()
                };
            }
            else
            {
                bool isUpdated = false;
                for (int i = 0; i < syncDataList.Count; i++)
                {
                    var syncInfo = syncDataList[i];
                    var syncInfoParts = syncInfo?.Split('|');
                    // Entries that are null or do not split into exactly two parts are left
                    // untouched and never match.
                    if (syncInfoParts != null && syncInfoParts.Length == 2)
                    {
                        var syncItem = syncInfoParts[0];
                        if (syncItem == DesktopTrackerVariable.UserSystemInfoSync)
                        {
                            syncDataList[i] = DesktopTrackerVariable.UserSystemInfoSync + "|" + syncTime.ToString();
                            isUpdated = true;
                            break;
                        }
                    }
                }
                // This runs only when no entry matched, so later calls update that one entry
                // instead of adding more.
                if (!isUpdated)
                {
                    syncDataList.Add(DesktopTrackerVariable.UserSystemInfoSync + "|" + syncTime.ToString());
                }
            }
            SettingPropertyHelper.SetProperties(new SettingPropertiesDTO
            {
                SyncDataList = syncDataList
            });
        }
    }
}
