// Stand-in for WMI (System.Management) on Linux, where Mono throws NotImplementedException for every
// query. It answers the WMI classes the tracker asks for from this machine: Win32_Processor from
// /proc/cpuinfo, Win32_PhysicalMemory from /proc/meminfo, Win32_DiskDrive from /sys/block,
// Win32_VideoController from /sys/class/drm, Win32_BaseBoard from /sys/class/dmi/id and
// Win32_OperatingSystem from /etc/os-release. No antivirus product is known, so root\SecurityCenter2
// answers nothing. Values have the types WMI gives them (uint, ulong, string).
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementBaseObject
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementBaseObject(Dictionary<string, object> properties)
        {
            this.properties = new Dictionary<string, object>(properties, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>The property's value, null when the machine does not tell it.</summary>
        public object this[string propertyName] => properties.TryGetValue(propertyName, out object value) ? value : null;
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(Dictionary<string, object> properties) : base(properties)
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable<ManagementObject>, IDisposable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public int Count => objects.Count;

        public IEnumerator<ManagementObject> GetEnumerator() => objects.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public void Dispose()
        {
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string scope;
        private readonly string query;

        public ManagementObjectSearcher(string queryString) : this(@"root\cimv2", queryString)
        {
        }

        public ManagementObjectSearcher(string scope, string queryString)
        {
            this.scope = scope;
            query = queryString;
        }

        public ManagementObjectCollection Get()
        {
            var match = Regex.Match(query, @"\bFROM\s+(\w+)", RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                throw new ManagementException("Invalid query");
            }
            string className = match.Groups[1].Value;
            if (!scope.Equals(@"root\cimv2", StringComparison.OrdinalIgnoreCase))
            {
                // Only the standard namespace is known here (no antivirus product registers).
                return new ManagementObjectCollection(new List<ManagementObject>());
            }
            var objects = className.ToLowerInvariant() switch
            {
                "win32_processor" => Processors(),
                "win32_physicalmemory" => Memory(),
                "win32_diskdrive" => DiskDrives(),
                "win32_videocontroller" => VideoControllers(),
                "win32_baseboard" => BaseBoard(),
                "win32_operatingsystem" => OperatingSystem(),
                _ => throw new ManagementException("Invalid class " + className)
            };
            return new ManagementObjectCollection(objects.Select(properties => new ManagementObject(properties)).ToList());
        }

        public void Dispose()
        {
        }

        private static string ReadText(string path) => File.Exists(path) ? File.ReadAllText(path).Trim() : null;

        /// <summary>One object per physical processor package, from /proc/cpuinfo.</summary>
        private static IEnumerable<Dictionary<string, object>> Processors()
        {
            var blocks = File.ReadAllText("/proc/cpuinfo").Split(new[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries)
                .Select(block => block.Split('\n')
                    .Select(line => line.Split(new[] { ':' }, 2))
                    .Where(parts => parts.Length == 2)
                    .GroupBy(parts => parts[0].Trim())
                    .ToDictionary(group => group.Key, group => group.First()[1].Trim()))
                .Where(fields => fields.ContainsKey("processor"))
                .ToList();
            string maxFrequency = ReadText("/sys/devices/system/cpu/cpu0/cpufreq/cpuinfo_max_freq");
            foreach (var package in blocks.GroupBy(fields => fields.TryGetValue("physical id", out string id) ? id : "0"))
            {
                var first = package.First();
                uint cores = first.TryGetValue("cpu cores", out string coreText) && uint.TryParse(coreText, out uint coreCount)
                    ? coreCount
                    : (uint)package.Select(fields => fields.TryGetValue("core id", out string core) ? core : fields["processor"]).Distinct().Count();
                double megahertz = maxFrequency != null && double.TryParse(maxFrequency, out double kilohertz)
                    ? kilohertz / 1000
                    : (first.TryGetValue("cpu MHz", out string mhzText) && double.TryParse(mhzText, Globalization.NumberStyles.Float, Globalization.CultureInfo.InvariantCulture, out double mhz) ? mhz : 0);
                yield return new Dictionary<string, object>
                {
                    ["Name"] = first.TryGetValue("model name", out string name) ? name : (first.TryGetValue("Processor", out string armName) ? armName : null),
                    ["NumberOfCores"] = cores,
                    ["NumberOfLogicalProcessors"] = (uint)package.Count(),
                    ["MaxClockSpeed"] = (uint)Math.Round(megahertz)
                };
            }
        }

        /// <summary>The installed memory as one module, from /proc/meminfo (its slots are not readable here).</summary>
        private static IEnumerable<Dictionary<string, object>> Memory()
        {
            var total = File.ReadAllLines("/proc/meminfo").Select(line => Regex.Match(line, @"^MemTotal:\s+(\d+)\s*kB")).First(found => found.Success);
            yield return new Dictionary<string, object>
            {
                ["BankLabel"] = "BANK 0",
                ["DeviceLocator"] = "System memory",
                ["Capacity"] = ulong.Parse(total.Groups[1].Value) * 1024UL,
                ["Speed"] = null
            };
        }

        /// <summary>Each disk of /sys/block backed by a device, with its model and serial where the kernel tells them.</summary>
        private static IEnumerable<Dictionary<string, object>> DiskDrives()
        {
            foreach (string disk in Directory.GetDirectories("/sys/block").OrderBy(path => path))
            {
                if (!Directory.Exists(Path.Combine(disk, "device")))
                {
                    continue;
                }
                string name = Path.GetFileName(disk);
                bool isRotational = ReadText(Path.Combine(disk, "queue", "rotational")) != "0";
                yield return new Dictionary<string, object>
                {
                    ["DeviceID"] = "/dev/" + name,
                    ["MediaType"] = isRotational ? "Fixed hard disk media" : "Solid state drive",
                    ["Model"] = ReadText(Path.Combine(disk, "device", "model")) ?? ReadText(Path.Combine(disk, "device", "name")),
                    ["SerialNumber"] = ReadText(Path.Combine(disk, "device", "serial")) ?? ReadText(Path.Combine(disk, "serial")),
                    ["Size"] = ulong.TryParse(ReadText(Path.Combine(disk, "size")), out ulong sectors) ? sectors * 512UL : 0UL
                };
            }
        }

        /// <summary>Each display card of /sys/class/drm, named by its driver and PCI ids.</summary>
        private static IEnumerable<Dictionary<string, object>> VideoControllers()
        {
            if (!Directory.Exists("/sys/class/drm"))
            {
                yield break;
            }
            foreach (string card in Directory.GetDirectories("/sys/class/drm").Where(path => Regex.IsMatch(Path.GetFileName(path), @"^card\d+$")).OrderBy(path => path))
            {
                string device = Path.Combine(card, "device");
                string driver = ReadText(Path.Combine(device, "uevent"))?.Split('\n').FirstOrDefault(line => line.StartsWith("DRIVER="))?.Substring(7);
                string vendor = ReadText(Path.Combine(device, "vendor"));
                string deviceId = ReadText(Path.Combine(device, "device"));
                string vram = ReadText(Path.Combine(device, "mem_info_vram_total"));
                yield return new Dictionary<string, object>
                {
                    ["Name"] = string.Join(" ", new[] { driver, vendor != null && deviceId != null ? $"({vendor}:{deviceId})" : null }.Where(part => part != null)),
                    ["AdapterRAM"] = vram != null && ulong.TryParse(vram, out ulong bytes) ? (object)(uint)Math.Min(bytes, uint.MaxValue) : null
                };
            }
        }

        /// <summary>The board, as the firmware names it; the values are null where it does not.</summary>
        private static IEnumerable<Dictionary<string, object>> BaseBoard()
        {
            yield return new Dictionary<string, object>
            {
                ["Manufacturer"] = ReadText("/sys/class/dmi/id/board_vendor"),
                ["Product"] = ReadText("/sys/class/dmi/id/board_name")
            };
        }

        private static IEnumerable<Dictionary<string, object>> OperatingSystem()
        {
            string prettyName = File.Exists("/etc/os-release")
                ? File.ReadAllLines("/etc/os-release").Select(line => Regex.Match(line, "^PRETTY_NAME=\"?([^\"]*)\"?")).FirstOrDefault(found => found.Success)?.Groups[1].Value
                : null;
            yield return new Dictionary<string, object> { ["Caption"] = prettyName ?? "Linux" };
        }
    }

    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message)
        {
        }
    }
}
