/*
 * Flat snapshot of one machine's OS, hardware and network details, tied to a user id.
 * UserSystemInfoHelper builds it from the first entry of several collected lists and posts it to
 * the server. Most sizes and speeds are kept as text, and the disk sizes already include their
 * unit.
 */
using System.Collections.Generic;

namespace BellaLia.DTOModel
{
    public class UserSystemConfigurationDTO
    {
        public long UserId { get; set; }
        public string OSName { get; set; }
        public string OSVersion { get; set; }
        public string OSDescription { get; set; }
        public string OSArchitecture { get; set; }
        public string MachineName { get; set; }
        public string Username { get; set; }
        public string DefaultBrowser { get; set; }
        public string CPUName { get; set; }
        public string MotherboardName { get; set; }
        public string BaseboardProduct { get; set; }
        public string DriveSerialNumber { get; set; }
        public string DriveModel { get; set; }
        public string RAMTotalSize { get; set; }
        public string RamSpeed { get; set; }
        public string ProcessorInfo { get; set; }
        public string PublicIP { get; set; }
        public string LocalIP { get; set; }
        public List<RAMInformation> RamInfo { get; set; }
        public List<DiskInformation> DiskInfo { get; set; }
        public List<string> InstalledBrowser { get; set; }
        /// <summary>
        /// This is null rather than empty when no video controller with a name was found.
        /// </summary>
        public List<GPUInfo>? GPUInfo { get; set; }
        public List<NetworkInfo> NetworkInterfaces { get; set; }
    }

    public class RAMInformation
    {
        public string RAMSlotName { get; set; }
        public string DeviceLocator { get; set; }
        /// <summary>
        /// Holds whole gigabytes in practice, because the helper truncates each module's byte count
        /// before converting it.
        /// </summary>
        public decimal Size { get; set; }
    }

    public class DiskInformation
    {
        public string Name { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// Text such as "476 GB", with the unit included.
        /// </summary>
        public string TotalSizeGB { get; set; }
        public string FreeSpaceGB { get; set; }
    }
}
