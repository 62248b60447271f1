/*
 * Shows the signed-in user's assets as a five-column table. The list comes from an offline copy
 * and is refreshed from the server when the last recorded sync is older than an interval kept in
 * the settings. On load, and on the first showing after a user change, ShouldSyncAssetsWithServer
 * decides between the offline list and SyncAssetListData, which fetches through GetAllAssetsAsync,
 * saves the result offline and stamps the time. The sync button fetches without the interval
 * check. The time lives in the settings' SyncDataList: UpdateLastSyncTime writes it, and
 * ShouldSyncAssetsWithServer and DisplayAssetSyncDate read it.
 */
using Elbeto.Admin.AssetManagement.Assets.Dtos;
using BellaLia.Common;
using static BellaLia.Service.DBHandlerService;
using BellaLia.DTOModel;
using BellaLia.Helper;
using BellaLia.Properties;


namespace BellaLia
{
    public partial class MyAsset : Form
    {
        /// <summary>
        /// Starts as the table built in the constructor and added to pnlMyAsset on load;
        /// FillAssetsPanel later points it at the asset table it builds.
        /// </summary>
        TableLayoutPanel tblAssetCards;
        /// <summary>
        /// Pixels taken off pnlMyAsset's width for the asset table, also used as the table's top
        /// and bottom padding.
        /// </summary>
        private const int card_margin = 10;
        public MyAsset()
        {
            InitializeComponent();
            // MyAsset_VisibleChanged reloads whenever the form is shown for a user id different
            // from the last one loaded.
            VisibleChanged += MyAsset_VisibleChanged;
            TooltipHelper.SetTooltip(btnMyAssetSync, "Sync My Asset");
            tblAssetCards = PanelHelper.CreateTableLayoutPanel(new Point(0, 0), new Padding(3), DockStyle.Top);
        }
        /// <summary>
        /// Returns false when offline, whatever the age. Returns true when the asset data or the
        /// sync list is missing or empty, or when no AssetSync entry has a parsable time. Otherwise
        /// it is true only when the first such entry is older than the interval.
        /// </summary>
        private async Task<bool> ShouldSyncAssetsWithServer()
        {

            var hasInternet = await InternetCheckerHelper.CheckFullInternetConnectionAsync();
            if (!hasInternet)
            {
                return false;
            }

            var settings = SettingPropertyHelper.GetProperties();
            // An empty or missing MyAssetData in the settings forces a fetch, whatever the
            // recorded sync time.
            if (settings.MyAssetData == null || settings.MyAssetData.Count == 0)
                return true;


            var syncListData = settings.SyncDataList;
            var syncDurationList = settings.SyncDataDurationInfoList;


            if (syncListData == null || syncListData.Count == 0)
                return true;

            foreach (string syncInfo in syncListData)
            {
                if (string.IsNullOrEmpty(syncInfo)) continue;

                var syncInfoParts = syncInfo.Split('|');
                // Entries are "key|value"; an AssetSync entry also carries the user id after the
                // time, as "AssetSync|time|userId".
                if (syncInfoParts.Length >= 2 && syncInfoParts[0] == DesktopTrackerVariable.AssetSync)
                {
                    // UpdateLastSyncTime writes the time as DateTime.Now's current-culture text,
                    // so parsing here also relies on the current culture. An entry that fails to
                    // parse is skipped and later entries are tried.
                    if (DateTime.TryParse(syncInfoParts[1], out var syncDate))
                    {

                        // Default interval in minutes, 24 hours.
                        int syncInterval = 1440;
                        if (syncDurationList != null)
                        {
                            foreach (string syncDurationInfo in syncDurationList)
                            {
                                if (syncDurationInfo.StartsWith(DesktopTrackerVariable.GetMyAssetSyncDuration + "|"))
                                {
                                    var durationParts = syncDurationInfo.Split('|');
                                    // A duration entry is the key and a whole number of hours and
                                    // must have exactly two parts; the first valid one wins. For
                                    // example, a value of 6 gives 6 * 60 = 360 minutes, while
                                    // malformed entries keep the 1440 default.
                                    if (durationParts.Length == 2 && int.TryParse(durationParts[1], out int intervalHours))
                                    {
                                        syncInterval = intervalHours * 60;
                                        break;
                                    }
                                }
                            }
                        }


                        // Example: a last sync 25 hours ago with the default interval gives 1500 >
                        // 1440, so a fetch is due. Exactly 1440 minutes is not enough, because the
                        // test is strict.
                        var diff = DateTime.Now - syncDate;
                        return diff.TotalMinutes > syncInterval;
                    }
                }
            }

            // No usable AssetSync entry means the age is unknown, so a fetch is requested.
            return true;
        }

        /// <summary>
        /// Fetches from the server, stores the result offline and stamps the sync time. It falls
        /// back to the offline copy when the fetch fails or an exception reaches this method.
        /// GetAllAssetsAsync reports its own failures and returns null instead of throwing.
        /// </summary>
        private async Task<List<GetAssetForViewDto>> SyncAssetListData()
        {
            try
            {
                var currentUserId = UserDetailsService.GetUserId();
          
                // A failed fetch (null) keeps the cached assets and leaves the sync time as it
                // was, so the next load tries again.
                var myAssets = await GetAllAssetsAsync();
                if (myAssets == null)
                {
                    return LoadAssetsFromLocal();
                }


        
                // SaveAssetsToLocal shows its own errors instead of throwing, so the time is
                // stamped and the fetched list returned even when the save fails.
                SaveAssetsToLocal(myAssets);
                await UpdateLastSyncTime();
                return myAssets;
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error syncing assets: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The ?? covers a null from GetAssetsFromOffline, which LoadAssetsFromLocal passes
                // through unchanged.
                return LoadAssetsFromLocal() ?? new List<GetAssetForViewDto>();
            }
        }

        /// <summary>
        /// Returns null, never an empty list, when offline, when the access token fails validation,
        /// or on error. Callers then keep the cached assets.
        /// </summary>
        private async Task<List<GetAssetForViewDto>> GetAllAssetsAsync()
        {
            try
            {
                var hasInternet = await InternetCheckerHelper.CheckFullInternetConnectionAsync();
                if (!hasInternet)
                {
                    MessageBox.Show(DesktopTrackerMessage.InternetNotAvailable);
                    return null;
                }

                // A failed token check returns null without any message, unlike the offline case.
                if (!TokenHelper.ValidateAccessToken())
                {
                    return null;
                }

                // Whatever the server helper returns is handed back unchanged.
                return  await MyAssetHelper.GetAssetsFromServer();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error loading assets: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Reads the offline copy. Any exception becomes an empty list, but a null from the helper
        /// is returned as null, which is why callers add ?? with an empty list.
        /// </summary>
        private List<GetAssetForViewDto> LoadAssetsFromLocal()
        {
            try
            {
                return MyAssetHelper.GetAssetsFromOffline();
            }
            catch
            {
                return new List<GetAssetForViewDto>();
            }
        }

        /// <summary>
        /// Stores the list for offline use, reporting failures in a message box instead of
        /// throwing.
        /// </summary>
        private void SaveAssetsToLocal(List<GetAssetForViewDto> assets)
        {
            try
            {
                MyAssetHelper.SaveAssetDataListForOfflineUse(assets);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error saving assets locally: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Replaces pnlMyAsset's content with a centred "No Assets Available" card for null or
        /// empty input. Otherwise it builds a table with a header row and one row per asset. The
        /// previous content, including the table made in the constructor, is cleared first.
        /// </summary>
        private void FillAssetsPanel(List<GetAssetForViewDto> assets)
        {
            pnlMyAsset.Controls.Clear();
            if (assets == null || assets.Count == 0)
            {
                var noDataCard = PanelHelper.CreateFlowLayoutPanel(50, pnlMyAsset.Width - 40);
                PanelHelper.RoundCorners(noDataCard, 20);
                var noDataLabel = LabelHelper.CreateLabel("No Assets Available", new Size(noDataCard.Width - 20, 30));
                noDataLabel.Font = new Font("Segoe UI", 12, FontStyle.Italic);
                noDataLabel.ForeColor = Color.Gray;           
                noDataLabel.TextAlign = ContentAlignment.MiddleCenter;
                noDataCard.Controls.Add(noDataLabel);
                // Centred from the card's actual width and height against the panel's size.
                noDataCard.Location = new Point(
                 (pnlMyAsset.Width - noDataCard.Width) / 2,
                  (pnlMyAsset.Height - noDataCard.Height) / 2
                );
                pnlMyAsset.Controls.Add(noDataCard);
            }
            else
            {
                int tableWidth = pnlMyAsset.Width - card_margin;
                int rowHeight = 40;
                int headerHeight = 30;
                // Height fits the header, 40 pixels per asset and 50 spare, so three assets give
                // 30 + 120 + 50 = 200. Width is the panel width minus card_margin, 867 at the
                // designer width of 877.
                int tableHeight = headerHeight + (assets?.Count ?? 0) * rowHeight + 50;
                // Kept hidden while rows are added, and shown only once it is inside the panel.
                var table = new TableLayoutPanel
                {
                    Dock = DockStyle.None,
                    Location = new Point(20, 20),
                    Width = tableWidth,
                    Height = tableHeight,
                    Padding = new Padding(20, card_margin, 20, card_margin),
                    CellBorderStyle = TableLayoutPanelCellBorderStyle.Single,
                    AutoScroll = true,
                    Visible = false,
                    Margin = new Padding(0, 0, 0, 20), 
                };

                string[] columns = { "Asset Name", "Asset Type", "Manufacturer", "Model", "Serial Number" };

                table.ColumnCount = columns.Length;
                // One extra row for the header; asset i goes in row i + 1.
                table.RowCount = (assets?.Count ?? 0) + 1;

                // Five columns at 20% each.
                float colPercent = 100f / columns.Length;
                for (int i = 0; i < columns.Length; i++)
                    table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, colPercent));

                for (int i = 0; i < columns.Length; i++)
                {
                    var lbl = new Label
                    {
                        Text = columns[i],
                        Font = new Font("Segoe UI", 9, FontStyle.Bold),
                        Dock = DockStyle.Fill,
                        TextAlign = ContentAlignment.MiddleCenter,
                        BackColor = Color.LightGray,
                        Margin = new Padding(2),
                        Padding = new Padding(2),
                        AutoSize = false,
                        Height = headerHeight,
                        AutoEllipsis = true 
                    };
                    table.Controls.Add(lbl, i, 0);
                }

                for (int row = 0; row < assets.Count; row++)
                {
                    var asset = assets[row].Asset;
                    // A null Asset gives N/A for every field except AssetType, which sits on the
                    // outer DTO.
                    var values = new[]
                    {
        asset?.AssetName ?? "N/A",
        assets[row].AssetType ?? "N/A",
        asset?.Manufacturer ?? "N/A",
        asset?.Model ?? "N/A",
        asset?.SerialNumber ?? "N/A"
    };

                    for (int col = 0; col < values.Length; col++)
                    {
                        var lbl = new Label
                        {
                            Text = values[col],
                            Dock = DockStyle.Fill,
                            TextAlign = ContentAlignment.MiddleCenter,
                            Margin = new Padding(0),
                            Padding = new Padding(3, 0, 3, 0),
                            AutoSize = false,
                            Height = rowHeight,
                            AutoEllipsis = true 
                        };
                        // AutoEllipsis cuts long values, so the tooltip carries the full text.
                        TooltipHelper.SetTooltip(lbl, values[col]);
                        table.Controls.Add(lbl, col, row + 1);
                    }

                    table.RowStyles.Add(new RowStyle(SizeType.Absolute, rowHeight));
                }
                pnlMyAsset.Controls.Clear();
                pnlMyAsset.Controls.Add(table);
                table.Visible = true;
                // From here on tblAssetCards refers to this table.
                tblAssetCards = table;
            }
        }

        /// <summary>
        /// Builds a white rounded card of labelled fields for one asset, showing null or empty
        /// values as N/A. The Status row appears only when Asset is present.
        /// </summary>
        private FlowLayoutPanel CreateAssetCard(GetAssetForViewDto asset, int cardWidth)
        {
            var card = PanelHelper.CreateFlowLayoutPanel(235, cardWidth);
            PanelHelper.RoundCorners(card, 15);
            card.BackColor = Color.White;
            card.Margin = new Padding(0, 0, 20, 20);
            card.Padding = new Padding(12);
            card.FlowDirection = FlowDirection.TopDown;
            card.WrapContents = false;
            var header = CreateSectionHeader(asset.Asset?.AssetName ?? "N/A", card.Width - 30);
            card.Controls.Add(header);

           
            FillField("Asset Type:", asset.AssetType);
            
            if (asset.Asset != null)
            {
                FillField("Manufacturer:", asset.Asset?.Manufacturer);
                FillField("Model:", asset.Asset?.Model);
                FillField("Serial Number:", asset.Asset?.SerialNumber);
                FillField("Status:", asset.Asset?.Status.ToString());
            }
            else
            {
                FillField("Manufacturer:", null);
                FillField("Model:", null);
                FillField("Serial Number:", null);
            }

            // A local function declared after its uses, which C# allows. It appends to the
            // captured card, so rows appear in call order.
            void FillField(string label, string value)
            {
                card.Controls.Add(PanelHelper.CreateFixedLabel(label, string.IsNullOrEmpty(value) ? "N/A" : value, card.Width - 30));
            }

            return card;
        }

        private Label CreateSectionHeader(string text, int width)
        {
            // Header label 30 pixels high with a 5 pixel gap below it.
            return LabelHelper.CreateLabel(text, new Size(width, 30), new Padding(0, 0, 0, 5));

        }

        /// <summary>
        /// Shows the first AssetSync entry with a parsable time, or NoLastSyncText when there is
        /// none. The text is reset first, so a stale time never stays after the entry is gone.
        /// </summary>
        private void DisplayAssetSyncDate()
        {
            lblLastSync.Text = DesktopTrackerMessage.NoLastSyncText;
            var syncListData = SettingPropertyHelper.GetProperties().SyncDataList;

            if (syncListData == null || syncListData.Count == 0) return;

            foreach (string syncInfo in syncListData)
            {
                if (string.IsNullOrWhiteSpace(syncInfo)) continue;

                var syncInfoParts = syncInfo.Split('|');
                if (syncInfoParts.Length >= 2 && syncInfoParts[0] == DesktopTrackerVariable.AssetSync)
                {
                    if (DateTime.TryParse(syncInfoParts[1], out var lastSyncTime))
                    {
                        // Day, short month name, four-digit year and 12-hour time with AM/PM. The
                        // quoted colon is printed as is rather than as the culture's time
                        // separator.
                        lblLastSync.Text = $"Last sync: {lastSyncTime:dd MMM yyyy, hh':'mm tt}";
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Keeps a single AssetSync entry: it drops every existing one, appends the current time
        /// and user id, saves the settings and refreshes the label. Errors are shown in a message
        /// box rather than thrown.
        /// </summary>
        private async Task UpdateLastSyncTime()
        {
            try
            {
                var properties = SettingPropertyHelper.GetProperties();
                var syncList = properties.SyncDataList ?? new System.Collections.Specialized.StringCollection();
                
                // Walks backwards so RemoveAt does not shift entries not yet checked.
                for (int i = syncList.Count - 1; i >= 0; i--)
                {
                    if (syncList[i].StartsWith(DesktopTrackerVariable.AssetSync + "|"))
                    {
                        syncList.RemoveAt(i);
                    }
                }
                syncList.Add($"{DesktopTrackerVariable.AssetSync}|{DateTime.Now}|{UserDetailsService.GetUserId()}");

                // Needed when SyncDataList was null and a new collection was created above.
                properties.SyncDataList = syncList;
                SettingPropertyHelper.SaveProperties();

                DisplayAssetSyncDate();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error updating sync time: {ex.Message}", DesktopTrackerMessage.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// User id whose assets were last loaded on becoming visible. The -1 start makes the first
        /// showing reload unless GetUserId itself returns -1.
        /// </summary>
        private long _lastLoadedUserId = -1;
        private async void MyAsset_Load(object sender, EventArgs e)
        {
            #region For Icon Size
            string suiffix = WindowHelper.GetWindowScaleImageSize(this);
            btnMyAssetSync.Image = WindowHelper.TryGetScaledImage(DesktopTrackerVariable.ImgLastSync, suiffix);
            #endregion
            // The starting table gets two equal columns and is placed in the panel; the first
            // FillAssetsPanel call clears it away again.
            tblAssetCards.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblAssetCards.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            pnlMyAsset.Controls.Add(tblAssetCards);
            tblAssetCards.BringToFront();
            try
            {
                DisplayAssetSyncDate();
                var localAssets = LoadAssetsFromLocal();
                List<GetAssetForViewDto> finalAssets;
                bool needsSync = await ShouldSyncAssetsWithServer();
                
                if (needsSync)
                {
                    // Returns the server list, or the offline copy when the fetch fails;
                    // localAssets is used only when no sync is due.
                    finalAssets = await SyncAssetListData(); 
                }
                else
                {
                    finalAssets = localAssets ?? new List<GetAssetForViewDto>();
                }
                FillAssetsPanel(finalAssets);

            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error loading assets: {ex.Message}", DesktopTrackerMessage.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Acts only on becoming visible with a different user id than the last load. Switching
        /// users refreshes the list, while showing the form again for the same user does nothing.
        /// </summary>
        private async void MyAsset_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible) return; 
            
            var currentUserId = UserDetailsService.GetUserId();
           
            if (currentUserId == _lastLoadedUserId) return;

            _lastLoadedUserId = currentUserId;
  
            lblLastSync.Text = DesktopTrackerMessage.NoLastSyncText;
            // The panel stays hidden until the final list is in, so the intermediate cached list
            // is not seen.
            pnlMyAsset.Visible = false;
            var offlineAssets = LoadAssetsFromLocal();
            FillAssetsPanel(offlineAssets ?? new List<GetAssetForViewDto>());
            DisplayAssetSyncDate();
            var syncedAssets = offlineAssets;
           
            // An empty or missing cache forces a sync without asking ShouldSyncAssetsWithServer.
            // When offline, SyncAssetListData then shows the no-internet message and falls back to
            // the same cache.
            bool shouldSync = offlineAssets == null || offlineAssets.Count == 0 || await ShouldSyncAssetsWithServer();
            if (shouldSync)
            {                
                syncedAssets = await SyncAssetListData();
                
            }
            FillAssetsPanel(syncedAssets ?? new List<GetAssetForViewDto>());
            DisplayAssetSyncDate();
            pnlMyAsset.Visible = true;

        }

        /// <summary>
        /// Manual refresh that skips the interval check. The connection is checked here with a
        /// warning and again inside GetAllAssetsAsync.
        /// </summary>
        private async void btnMyAssetSync_Click(object sender, EventArgs e)
        {
            try
            {
                var isConnected = await InternetCheckerHelper.CheckFullInternetConnectionAsync();
                if (!isConnected)
                {
                    MessageBox.Show(DesktopTrackerMessage.InternetConnectionRequired, DesktopTrackerMessage.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                var assets = await GetAllAssetsAsync();
            
                // A failed fetch (null) leaves the cached assets, the panel and the sync time as
                // they are.
                if (assets != null)
                {
                    SaveAssetsToLocal(assets);
                    await UpdateLastSyncTime();
                    FillAssetsPanel(assets);
                }
                // A failed fetch and an account with no assets both reach this warning.
                if (assets == null || assets.Count == 0)
                {
                    MessageBox.Show(DesktopTrackerMessage.AssetNotFound, DesktopTrackerMessage.SyncFailed, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            catch (Exception )
            {
                MessageBox.Show(DesktopTrackerMessage.ErrorOccuredTryLater, DesktopTrackerMessage.SyncFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            finally
            {

                btnMyAssetSync.Enabled = true;
                // Runs on every path, including the early return when there is no connection, so
                // the label matches the stored sync time.
                DisplayAssetSyncDate();
            }

        }

    }
}
