/*
 * Plain data holders that describe a machine. UserSystemInfoDTO is the root: it has scalar OS and
 * user fields plus lists of the smaller records declared below it, covering RAM, disks, GPUs,
 * network interfaces, drive serials, CPU details, RAM speeds and motherboards. None of these types
 * has any behavior; they only carry values. Most hardware measures are strings, so units and
 * formatting are set by whatever fills them. Only the RAM sizes are numeric, as doubles.
 */
using System.Collections.Generic;

namespace BellaLia.DTOModel;

internal class UserSystemInfoDTO
{
    public string OSName { get; set; }
    public string OSVersion { get; set; }
    public string OSDescription { get; set; }
    public string OSArchitecture { get; set; }
    public string MachineName { get; set; }
    public string Username { get; set; }
    public string DefaultBrowser { get; set; }
    public string ActiveAntivirus { get; set; }
    public List<string> InstalledAntivirus { get; set; }
    public List<MotherboardInfo> Motherboard { get; set; }

    public List<string> InstalledBrowser { get; set; }
    public List<string> ProcessorInfo { get; set; }
    /// <summary>
    /// A single object rather than a list, grouping the per-module RAMInfo entries with one total
    /// size.
    /// </summary>
    public RAMDetail RAMDetail { get; set; }
    public List<DiskInfo> DiskInfo { get; set; }
    public List<GPUInfo> GPUInfo { get; set; }
    public List<NetworkInfo> NetworkInterfaces { get; set; }
    public List<DriveSerialInfo> DriveSerials { get; set; }
    public List<CPUDetailInfo> CPUDetails { get; set; }
    public List<RAMSpeedInfo> RAMSpeeds { get; set; }
}

public class RAMDetail
{
    public List<RAMInfo> RAMInfo { get; set; }
    /// <summary>
    /// Stored on its own; no code here derives it from the Size values of the RAMInfo entries.
    /// </summary>
    public double RAMTotalSize { get; set; }
}

public class RAMInfo
{
    public string RAMSlotName { get; set; }

    public string DeviceLocator { get; set; }
    public double Size { get; set; }
}

public class DiskInfo
{
    public string Name { get; set; }
    public string Type { get; set; }
    /// <summary>
    /// Sizes are strings, so any rounding or unit text is fixed by whatever fills them.
    /// </summary>
    public string TotalSizeGB { get; set; }
    public string FreeSpaceGB { get; set; }
}

public class NetworkInfo
{
    public string InterfaceName { get; set; }
    public string IPAddress { get; set; }
    public string MACAddress { get; set; }
}

public class CPUDetailInfo
{
    public string CPUName { get; set; }
    public string CPUCores { get; set; }
    public string CPULogicalProcessor { get; set; }

    public string CPUClockSpeed { get; set; }
}

public class DriveSerialInfo
{
    public string SerialNumber { get; set; }
    public string Model { get; set; }
}

public class RAMSpeedInfo
{
    public string Bank { get; set; }
    public string Speed { get; set; }

    public string DeviceLocator { get; set; }
}

public class MotherboardInfo
{

    public string MotherboardName { get; set; }
    public string BaseboardProduct { get; set; }
}

public class GPUInfo
{

    public string Name { get; set; }
    public string Memory { get; set; }
}
