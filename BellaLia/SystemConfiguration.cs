/*
 * Builds a scrollable page of rounded card panels describing the machine's hardware, software and
 * network from a UserSystemInfoDTO gathered when the form loads. LoadUserSystemInfo clears
 * pnlSystemConfiguration and calls the section builders in a fixed order. Each builder appends its
 * cards, each followed by a 12-pixel spacer, to that same flow panel, so the call order is the
 * top-to-bottom display order. The sync button sends the info to the server and, only when that
 * succeeds, stores and redisplays the last sync time. That label is also refreshed from saved
 * settings whenever the form becomes visible.
 */
using System.Windows.Forms.DataVisualization.Charting;
using BellaLia.Properties;
using BellaLia.Common;
using BellaLia.DTOModel;
using BellaLia.Helper;

namespace BellaLia;

public partial class SystemConfiguration : Form
{
    public SystemConfiguration()
    {
        InitializeComponent();
        // InitializeComponent must run first, because the button the tooltip attaches to is
        // created there.
        TooltipHelper.SetTooltip(btnUserSystemConfigSync, "Sync System Configuration");
    }

    /// <summary>
    /// async void event handler. If the send reports failure, neither the stored sync time nor the
    /// label changes. The label is refreshed only after UpdateLastSyncTime completes, because
    /// DisplaySystemInfoSyncDate reads the value that call stores.
    /// </summary>
    private async void btnUserSystemConfigSync_Click(object sender, EventArgs e)
    {
        var isSent = await UserSystemInfoHelper.SendUserSystemInfoToServerAsync();

        if (isSent)
        {
            await UserSystemInfoHelper.UpdateLastSyncTime();
            DisplaySystemInfoSyncDate();
        }
    }

    /// <summary>
    /// VisibleChanged fires on both show and hide, so refreshing only when Visible re-reads
    /// settings each time the form reappears. A sync time saved while it was hidden then appears
    /// without reloading the cards.
    /// </summary>
    private void SystemConfiguration_VisibleChanged(object sender, EventArgs e)
    {
        if (Visible)
        {
            DisplaySystemInfoSyncDate();
        }
    }

    /// <summary>
    /// Load runs once before the form is first shown. System info is gathered synchronously here.
    /// The designer's button image is then replaced by DesktopTrackerVariable.ImgLastSync, scaled
    /// for this window's scale.
    /// </summary>
    private void SystemConfiguration_Load(object sender, EventArgs e)
    {
        var userInfo = UserSystemInfoHelper.GetSystemInfo();
        LoadUserSystemInfo(userInfo);
        DisplaySystemInfoSyncDate();

        var scaleSize = WindowHelper.GetWindowScaleImageSize(this);
        btnUserSystemConfigSync.Image =
            WindowHelper.TryGetScaledImage(DesktopTrackerVariable.ImgLastSync, scaleSize);
    }

    /// <summary>
    /// Clearing first means a repeat call rebuilds the cards rather than appending duplicates. The
    /// trailing spacer leaves a gap below the last card inside the scrolling panel.
    /// </summary>
    private void LoadUserSystemInfo(UserSystemInfoDTO userInfo)
    {
        // Clear previous info
        pnlSystemConfiguration.Controls.Clear();


        SetOsInfo(userInfo);
        SetMotherboardInfo(userInfo);
        SetProcessorInfo(userInfo);
        SetCpuDetails(userInfo);
        SetBrowserInfo(userInfo);
        SetAntivirusInfo(userInfo);
        SetGpuInfo(userInfo);
        SetRamInfo(userInfo);
        SetDiskInfo(userInfo);
        SetDriveSerials(userInfo);
        // Takes no DTO: local and public addresses are queried live through IPHelper at build
        // time.
        SetIpInfo();
        SetNetworkInterface(userInfo);
        AddSpacer(pnlSystemConfiguration, 12);
    }

    private void SetBrowserInfo(UserSystemInfoDTO userInfo)
    {
        // The property pattern also covers a null list, so both null and empty skip the whole
        // section.
        if (userInfo.InstalledBrowser is not { Count: > 0 })
            return;

        var browserInfoPanel =
            PanelHelper.CreateFlowLayoutPanel(150, pnlSystemConfiguration.Width - 30);
        PanelHelper.RoundCorners(browserInfoPanel);

        browserInfoPanel.Controls.Add(CreateSectionHeader("Installed Browsers"));


        foreach (var browserName in userInfo.InstalledBrowser)
        {
            var dynamicPanel = PanelHelper.CreateFixedLabel(
                browserName,
                "",
                GetBrowserIcon(browserName)
            );
            browserInfoPanel.Controls.Add(
                dynamicPanel
            );
            // Only an exact, case-sensitive match with DefaultBrowser is highlighted. With a blank
            // DefaultBrowser no row is highlighted, even if a browser name were empty too.
            if (!string.IsNullOrWhiteSpace(userInfo.DefaultBrowser) &&
                browserName == userInfo.DefaultBrowser)
            {
                PanelHelper.ChangePanelColor(dynamicPanel, Color.White);
            }
        }


        AddSpacer(browserInfoPanel, 30);


        pnlSystemConfiguration.Controls.Add(browserInfoPanel);

        AddSpacer(pnlSystemConfiguration, 12);
    }

    /// <summary>
    /// Checks run in order and the first substring hit wins, ignoring case through ToLower. For
    /// example, "Microsoft Edge" gets edge_icon. A name matching none of the five gets browser_100.
    /// </summary>
    private static Image GetBrowserIcon(string browserName)
    {
        if (browserName.ToLower().Contains("chrome")) return Resources.chrome_icon;
        if (browserName.ToLower().Contains("edge")) return Resources.edge_icon;
        if (browserName.ToLower().Contains("firefox")) return Resources.firefox_icon;
        if (browserName.ToLower().Contains("opera")) return Resources.opera_icon;
        if (browserName.ToLower().Contains("safari")) return Resources.safari_icon;

        return Resources.browser_100; // Default icon
    }


    private void SetAntivirusInfo(UserSystemInfoDTO userInfo)
    {
        // Null, empty or whitespace-only names skip the section, so at most one antivirus card is
        // ever added.
        if (string.IsNullOrWhiteSpace(userInfo.ActiveAntivirus))
            return;

        var antivirusPanel =
            PanelHelper.CreateFlowLayoutPanel(120, pnlSystemConfiguration.Width - 30);
        PanelHelper.RoundCorners(antivirusPanel);

        antivirusPanel.Controls.Add(CreateSectionHeader("Active Antivirus"));
        var panel = PanelHelper.CreateFixedLabel(
            userInfo.ActiveAntivirus,
            "",
            GetAntivirusIcon(userInfo.ActiveAntivirus)
        );
        antivirusPanel.Controls.Add(
            panel
        );

        AddSpacer(antivirusPanel, 30);


        pnlSystemConfiguration.Controls.Add(antivirusPanel);
        AddSpacer(pnlSystemConfiguration, 12);
    }

    /// <summary>
    /// Matching is case-insensitive through OrdinalIgnoreCase, and a name matching no check falls
    /// through to browser_100.
    /// </summary>
    private Image GetAntivirusIcon(string antivirusName)
    {
        if (antivirusName.Contains("Defender", StringComparison.OrdinalIgnoreCase))
            return Resources.browser_100;
        if (antivirusName.Contains("Kaspersky", StringComparison.OrdinalIgnoreCase))
            return Resources.browser_100;
        if (antivirusName.Contains("McAfee", StringComparison.OrdinalIgnoreCase))
            return Resources.browser_100;

        return Resources.browser_100;
    }

    /// <summary>
    /// One card per drive. The header gets a suffix only when there is more than one drive, built
    /// from RomanNumberHelper.ToRoman of the 1-based index, so a single drive is titled plain
    /// "Drive Serial".
    /// </summary>
    private void SetDriveSerials(UserSystemInfoDTO userInfo)
    {
        if (userInfo.DriveSerials is not { Count: > 0 })
            return;

        var index = 1;
        foreach (var disk in userInfo.DriveSerials)
        {
            var diskPanel =
                PanelHelper.CreateFlowLayoutPanel(150, pnlSystemConfiguration.Width - 30);
            PanelHelper.RoundCorners(diskPanel);

            var headerText = userInfo.DriveSerials.Count > 1
                ? $"Drive Serial {RomanNumberHelper.ToRoman(index)}"
                : "Drive Serial";

            diskPanel.Controls.Add(CreateSectionHeader(headerText));
            diskPanel.Controls.Add(PanelHelper.CreateFixedLabel("Model:", disk.Model));
            diskPanel.Controls.Add(PanelHelper.CreateFixedLabel("Serial Number:", disk.SerialNumber));

            AddSpacer(diskPanel, 30);
            pnlSystemConfiguration.Controls.Add(diskPanel);
            AddSpacer(pnlSystemConfiguration, 12);

            index++;
        }
    }

    private void SetRamInfo(UserSystemInfoDTO userInfo)
    {
        // Skips when RAMDetail is null, RAMInfo is null, or RAMInfo is empty. The ?. stops the
        // chain before Any is reached on a null.
        if (userInfo.RAMDetail?.RAMInfo == null || !userInfo.RAMDetail.RAMInfo.Any()) return;

        // Total RAM Panel
        var totalRamPanel =
            PanelHelper.CreateFlowLayoutPanel(110, pnlSystemConfiguration.Width - 30);
        PanelHelper.RoundCorners(totalRamPanel);

        totalRamPanel.Controls.Add(
            CreateSectionHeader("RAM Info"));
        // A summary card with the total comes first, followed by one card per module.
        totalRamPanel.Controls.Add(PanelHelper.CreateFixedLabel("Total RAM (GB):",
            userInfo.RAMDetail.RAMTotalSize.ToString()));

        AddSpacer(totalRamPanel, 30);
        pnlSystemConfiguration.Controls.Add(totalRamPanel);
        AddSpacer(pnlSystemConfiguration, 12);


        var index = 1;
        // Per RAM Slot Panels
        foreach (var ram in userInfo.RAMDetail.RAMInfo)
        {
            var ramPanel =
                PanelHelper.CreateFlowLayoutPanel(220, pnlSystemConfiguration.Width - 30);
            PanelHelper.RoundCorners(ramPanel);

            // Unlike the other sections, module headers always carry the numeral suffix, even when
            // there is only one module.
            var headerText =
                $"RAM Info {RomanNumberHelper.ToRoman(index)}";


            ramPanel.Controls.Add(
                CreateSectionHeader(headerText));
            ramPanel.Controls.Add(PanelHelper.CreateFixedLabel("Slot:", ram.RAMSlotName));
            ramPanel.Controls.Add(PanelHelper.CreateFixedLabel("Device Locator:", ram.DeviceLocator));
            ramPanel.Controls.Add(PanelHelper.CreateFixedLabel("Size (GB):", ram.Size.ToString()));

            // Match speed by DeviceLocator and Bank
            var speedInfo = userInfo.RAMSpeeds?.FirstOrDefault(s =>
                s.DeviceLocator == ram.DeviceLocator && s.Bank == ram.RAMSlotName);

            // speedInfo is null when RAMSpeeds is null, because the ?. short-circuits, and also
            // when no entry has both the same DeviceLocator and a Bank equal to this slot name. In
            // either case the Speed row is left out. When several entries match, the first one is
            // used.
            if (speedInfo != null) ramPanel.Controls.Add(PanelHelper.CreateFixedLabel("Speed:", speedInfo.Speed));

            AddSpacer(ramPanel, 30);
            pnlSystemConfiguration.Controls.Add(ramPanel);
            AddSpacer(pnlSystemConfiguration, 12);

            index++;
        }
    }


    private void SetGpuInfo(UserSystemInfoDTO userInfo)
    {
        // One card per GPU, numbered only when there are several, as in the drive section.
        if (userInfo.GPUInfo is not { Count: > 0 })
            return;

        int index = 1;
        foreach (var gpu in userInfo.GPUInfo)
        {
            var gpuInfoPanel =
                PanelHelper.CreateFlowLayoutPanel(150, pnlSystemConfiguration.Width - 30);
            PanelHelper.RoundCorners(gpuInfoPanel);

            string sectionTitle = userInfo.GPUInfo.Count > 1
                ? $"GPU Info {RomanNumberHelper.ToRoman(index)}"
                : "GPU Info";

            gpuInfoPanel.Controls.Add(CreateSectionHeader(sectionTitle));
            gpuInfoPanel.Controls.Add(PanelHelper.CreateFixedLabel("GPU:", gpu.Name));
            gpuInfoPanel.Controls.Add(PanelHelper.CreateFixedLabel("Memory:", gpu.Memory));

            AddSpacer(gpuInfoPanel, 30);
            pnlSystemConfiguration.Controls.Add(gpuInfoPanel);
            AddSpacer(pnlSystemConfiguration, 12);
            index++;
        }
    }

    private void SetCpuDetails(UserSystemInfoDTO userInfo)
    {
        // One card per CPU entry with four value rows. The suffix is added only when the list has
        // more than one entry.
        if (userInfo.CPUDetails is not { Count: > 0 }) return;
        int index = 1;

        foreach (var cpu in userInfo.CPUDetails)
        {
            var cpuInfoPanel =
                PanelHelper.CreateFlowLayoutPanel(230, pnlSystemConfiguration.Width - 30);
            PanelHelper.RoundCorners(cpuInfoPanel);

            string sectionTitle = userInfo.CPUDetails.Count > 1
                ? $"CPU Detail {RomanNumberHelper.ToRoman(index)}"
                : "CPU Detail";

            cpuInfoPanel.Controls.Add(CreateSectionHeader(sectionTitle));
            cpuInfoPanel.Controls.Add(PanelHelper.CreateFixedLabel("CPU Name:", cpu.CPUName));
            cpuInfoPanel.Controls.Add(PanelHelper.CreateFixedLabel("Cores:", cpu.CPUCores));
            cpuInfoPanel.Controls.Add(PanelHelper.CreateFixedLabel("Logical Processors:", cpu.CPULogicalProcessor));
            cpuInfoPanel.Controls.Add(PanelHelper.CreateFixedLabel("Clock Speed:", cpu.CPUClockSpeed));

            AddSpacer(cpuInfoPanel, 30);
            pnlSystemConfiguration.Controls.Add(cpuInfoPanel);
            AddSpacer(pnlSystemConfiguration, 12);
            index++;
        }
    }

    /// <summary>
    /// Always added, with no empty check. It also adds no inner trailing spacer, unlike the other
    /// cards. The bool argument selects public (true) or local (false).
    /// </summary>
    private void SetIpInfo()
    {
        var ipInfoPanel =
            PanelHelper.CreateFlowLayoutPanel(150, pnlSystemConfiguration.Width - 30);
        PanelHelper.RoundCorners(ipInfoPanel);

        ipInfoPanel.Controls.Add(
            CreateSectionHeader("IP Info"));
        ipInfoPanel.Controls.Add(PanelHelper.CreateFixedLabel(
            "Local IP:",
            IPHelper.GetIPAddress(false)
        ));
        ipInfoPanel.Controls.Add(PanelHelper.CreateFixedLabel(
            "Public IP:",
            IPHelper.GetIPAddress(true)
        ));
        pnlSystemConfiguration.Controls.Add(ipInfoPanel);
        AddSpacer(pnlSystemConfiguration, 12);
    }

    private void SetNetworkInterface(UserSystemInfoDTO userInfo)
    {
        // One card per interface, skipped entirely for a null or empty list.
        if (userInfo.NetworkInterfaces is not { Count: > 0 })
            return;

        int index = 1;
        foreach (var network in userInfo.NetworkInterfaces)
        {
            var networkPanel =
                PanelHelper.CreateFlowLayoutPanel(210, pnlSystemConfiguration.Width - 30);
            PanelHelper.RoundCorners(networkPanel);

            string sectionTitle = userInfo.NetworkInterfaces.Count > 1
                ? $"Network Interface {RomanNumberHelper.ToRoman(index)}"
                : "Network Interface";

            networkPanel.Controls.Add(CreateSectionHeader(sectionTitle));
            networkPanel.Controls.Add(PanelHelper.CreateFixedLabel("Interface Name:", network.InterfaceName));
            networkPanel.Controls.Add(PanelHelper.CreateFixedLabel("IP Address:", network.IPAddress));
            networkPanel.Controls.Add(PanelHelper.CreateFixedLabel("MAC Address:", network.MACAddress));

            AddSpacer(networkPanel, 30);
            pnlSystemConfiguration.Controls.Add(networkPanel);
            AddSpacer(pnlSystemConfiguration, 12);
            index++;
        }
    }



    private void SetDiskInfo(UserSystemInfoDTO userInfo)
    {
        // userInfo?. means a null DTO also skips the section, rather than throwing as the other
        // builders would.
        if (userInfo?.DiskInfo == null || !userInfo.DiskInfo.Any()) return;

        var diskMainPanel = PanelHelper.CreateFlowLayoutPanel(320, pnlSystemConfiguration.Width - 30);
        PanelHelper.RoundCorners(diskMainPanel);
        diskMainPanel.Controls.Add(CreateSectionHeader("Disk Info"));

// Create a table layout to control 2 columns and rows dynamically
        int columns = 2;
        // Rows are the disk count divided by two, rounded up. For example, 3 disks give
        // Ceiling(1.5) = 2 rows, and 4 disks give 2 rows.
        int rows = (int)Math.Ceiling((double)userInfo.DiskInfo.Count / columns);

        var diskTable = new TableLayoutPanel()
        {
            ColumnCount = columns,
            RowCount = rows,
            AutoSize = true,
            Dock = DockStyle.Top,
            CellBorderStyle = TableLayoutPanelCellBorderStyle.None,
            Padding = new Padding(0),
            Margin = new Padding(0)
        };

// Give each column an equal share of the width
        for (int i = 0; i < columns; i++)
        {
            // Each of the two columns gets 50 percent of the table width.
            diskTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / columns));
        }

        int index = 0;
        foreach (var disk in userInfo.DiskInfo)
        {
            // Fills left to right, then down. For 3 disks, index 0 goes to (row 0, col 0), index 1
            // to (0, 1), and index 2 to (1, 0).
            int row = index / columns;
            int col = index % columns;

            // index + 1 is the 1-based disk number.
            var diskCard = CreateDiskCard(disk, index + 1, userInfo.DiskInfo.Count);

            // Add to the correct row and column
            diskTable.Controls.Add(diskCard, col, row);

            index++;
        }

// Add the disk table into the panel
        diskMainPanel.Controls.Add(diskTable);

// Add to the main layout panel
        pnlSystemConfiguration.Controls.Add(diskMainPanel);
        AddSpacer(pnlSystemConfiguration, 12);
    }



    private FlowLayoutPanel CreateDiskCard(DiskInfo disk, int index, int totalDisks)
    {
        // A fixed 290 by 225 card with a top-down flow. Its back colour matches the form
        // background, so cards read as insets on the white disk panel.
        var panel = new FlowLayoutPanel()
        {
            Width = 290,
            Height = 225,
            Margin = new Padding(5, 10, 20, 10),
            Padding = new Padding(10),
            BackColor = Color.FromArgb(239, 242, 246),
            BorderStyle = BorderStyle.None,
            FlowDirection = FlowDirection.TopDown,
            WrapContents = false,
            AutoScroll = false
        };

        panel.Controls.Add(
            PanelHelper.CreateFixedLabel("Name:", disk.Name, 285));
        panel.Controls.Add(
            PanelHelper.CreateFixedLabel("Size (GB):", disk.TotalSizeGB, 285));

        // Sizes are text whose first space-separated token is the number. For example, "476.94 GB"
        // gives "476.94". An empty string still yields one empty token, which then fails to parse.
        var totalParts = disk.TotalSizeGB.Split(" ");
        var freeParts = disk.FreeSpaceGB.Split(" ");

        // If either number fails to parse under the current culture, no chart is added and the
        // card shows only the name and size rows.
        if (double.TryParse(totalParts[0], out var total) &&
            double.TryParse(freeParts[0], out var free))
        {
            // Used space is derived rather than stored. For example, total 476.94 and free 120.50
            // give 356.44 in the doughnut.
            var used = total - free;

            var chart = new Chart()
            {
                Width = 260,
                Height = 130,
                BackColor = Color.Transparent,
            };
            chart.ChartAreas.Add(new ChartArea("MainArea")
            {
                BackColor = Color.Transparent,
            });

            var series = new Series()
            {
                ChartType = SeriesChartType.Doughnut,
                IsValueShownAsLabel = true,
                Font = new Font("Segoe UI", 7),
                LabelForeColor = Color.White
            };

            // AddXY returns the new point's index, which is used to colour that slice and give it
            // a two-decimal tooltip.
            var pointIndex = series.Points.AddXY("Used", used);
            series.Points[pointIndex].Color = Color.FromArgb(74, 115, 207);
            series.Points[pointIndex].ToolTip = $"Used: {used:F2} GB";

            var freeIndex = series.Points.AddXY("Free", free);
            series.Points[freeIndex].Color = Color.FromArgb(222, 168, 6);
            series.Points[freeIndex].ToolTip = $"Free: {free:F2} GB";

            chart.Series.Add(series);

            chart.Legends.Add(new Legend()
            {
                Docking = Docking.Bottom,
                Font = new Font("Segoe UI", 8),
                Alignment = StringAlignment.Center,
                BackColor = Color.Transparent // Background inside the chart itself
            });

            panel.Controls.Add(chart);
        }

        return panel;
    }


    private void SetProcessorInfo(UserSystemInfoDTO userInfo)
    {
        // One card per processor entry. Each entry is passed to CreateFixedLabel as the value text
        // as it is.
        if (userInfo.ProcessorInfo is not { Count: > 0 }) return;

        int index = 1;
        foreach (var processor in userInfo.ProcessorInfo)
        {
            var processorPanel =
                PanelHelper.CreateFlowLayoutPanel(120, pnlSystemConfiguration.Width - 30);
            PanelHelper.RoundCorners(processorPanel);


            string sectionTitle = userInfo.ProcessorInfo.Count > 1
                ? $"Processor Info {RomanNumberHelper.ToRoman(index)}"
                : "Processor Info";

            processorPanel.Controls.Add(CreateSectionHeader(sectionTitle));
            processorPanel.Controls.Add(PanelHelper.CreateFixedLabel("Processor:", processor));

            AddSpacer(processorPanel, 30);
            pnlSystemConfiguration.Controls.Add(processorPanel);
            AddSpacer(pnlSystemConfiguration, 12);
            index++;
        }
    }

    private void SetMotherboardInfo(UserSystemInfoDTO userInfo)
    {
        // One card per motherboard entry with name and baseboard product rows, numbered only when
        // there are several.
        if (userInfo.Motherboard is not { Count: > 0 }) return;

        int index = 1;
        foreach (var mb in userInfo.Motherboard)
        {
            var motherboardPanel =
                PanelHelper.CreateFlowLayoutPanel(150, pnlSystemConfiguration.Width - 30);
            PanelHelper.RoundCorners(motherboardPanel);
            string sectionTitle = userInfo.Motherboard.Count > 1
                ? $"Motherboard Info {RomanNumberHelper.ToRoman(index)}"
                : "Motherboard Info";


            motherboardPanel.Controls.Add(CreateSectionHeader(sectionTitle));
            motherboardPanel.Controls.Add(PanelHelper.CreateFixedLabel(
                "Motherboard Name:",
                mb.MotherboardName
            ));
            motherboardPanel.Controls.Add(PanelHelper.CreateFixedLabel(
                "Baseboard Product:",
                mb.BaseboardProduct
            ));

            AddSpacer(motherboardPanel, 30);
            pnlSystemConfiguration.Controls.Add(motherboardPanel);
            AddSpacer(pnlSystemConfiguration, 12);
            index++;
        }
    }

    private void SetOsInfo(UserSystemInfoDTO userInfo)
    {
        // Always builds the card, even when every field is empty, leaving just the header. Each
        // row is added only for a non-null, non-empty value. Because IsNullOrEmpty is used,
        // whitespace-only values still get a row.
        var osInfoPanel =
            PanelHelper.CreateFlowLayoutPanel(300, pnlSystemConfiguration.Width - 30);
        PanelHelper.RoundCorners(osInfoPanel);

        osInfoPanel.Controls.Add(
            CreateSectionHeader("Operating System Info"));
        if (!string.IsNullOrEmpty(userInfo.OSName))
            osInfoPanel.Controls.Add(PanelHelper.CreateFixedLabel("OS Name:", userInfo.OSName));

        if (!string.IsNullOrEmpty(userInfo.OSVersion))
            osInfoPanel.Controls.Add(PanelHelper.CreateFixedLabel("OS Version:", userInfo.OSVersion));

        if (!string.IsNullOrEmpty(userInfo.OSDescription))
            osInfoPanel.Controls.Add(PanelHelper.CreateFixedLabel("OS Description:", userInfo.OSDescription));

        if (!string.IsNullOrEmpty(userInfo.OSArchitecture))
            osInfoPanel.Controls.Add(PanelHelper.CreateFixedLabel("Architecture:", userInfo.OSArchitecture));

        if (!string.IsNullOrEmpty(userInfo.MachineName))
            osInfoPanel.Controls.Add(PanelHelper.CreateFixedLabel("Machine Name:", userInfo.MachineName));

        if (!string.IsNullOrEmpty(userInfo.Username))
            osInfoPanel.Controls.Add(PanelHelper.CreateFixedLabel("Username:", userInfo.Username));

        AddSpacer(osInfoPanel, 30);
        pnlSystemConfiguration.Controls.Add(osInfoPanel);
        AddSpacer(pnlSystemConfiguration, 12);
    }

    /// <summary>
    /// A blank 600-wide label acts as a vertical gap. It takes its own slot in the flow, so the
    /// height sets the gap size, which is 30 by default.
    /// </summary>
    private void AddSpacer(Panel panel, int height = 30)
    {
        panel.Controls.Add(LabelHelper.CreateLabel("", new Size(600, height)));
    }

    /// <summary>
    /// Headers share the spacer width of 600, with 32 height and 5 pixels of padding above and
    /// below.
    /// </summary>
    private Label CreateSectionHeader(string text)
    {
        return LabelHelper.CreateLabel(text, new Size(600, 32), new Padding(0, 5, 0, 5));
    }

    private void DisplaySystemInfoSyncDate()
    {
        // Reset first, so a previously shown date does not remain when no valid entry is found
        // below.
        lblLastSync.Text = DesktopTrackerMessage.NoLastSyncText;

        var properties = SettingPropertyHelper.GetProperties();
        var list = properties.SyncDataList;

        if (list == null || list.Count == 0) return;

        foreach (var item in list)
        {
            if (string.IsNullOrWhiteSpace(item))
            {
                continue;
            }

            // Entries are stored as "key|value". Exactly two parts are required, so a blank entry,
            // an entry without '|', or one with extra '|' characters is ignored.
            var parts = item.Split('|');

            if (parts.Length == 2 && parts[0] == DesktopTrackerVariable.UserSystemInfoSync)
            {
                // DateTime.TryParse uses the current culture. An unparsable value is skipped and
                // the search continues with the next entry. The first valid match wins.
                if (DateTime.TryParse(parts[1], out var syncTime))
                {
                    // Shows day, abbreviated month, four-digit year and 12-hour time with AM/PM.
                    // The quoted ':' forces a literal colon whatever the culture's time separator
                    // is.
                    lblLastSync.Text = $"Last sync: {syncTime:dd MMM yyyy, hh':'mm tt}";
                    return; // If we found what we need, exit early
                }
            }
        }
    }
}
