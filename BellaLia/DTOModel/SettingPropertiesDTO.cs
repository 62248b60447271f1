/*
 * Holds a set of settings values as plain properties. The nullable bool and int let a caller tell
 * an unset value apart from false or zero, and the list-like values are kept as StringCollection.
 */
using System.Collections.Specialized;

namespace BellaLia.DTOModel;

public class SettingPropertiesDTO
{
    public bool? MinimizeOnClose { get; set; }
    public string Activity { get; set; }
    public string LogUniqueId { get; set; }
    public string AppBaseUrl { get; set; }
    public int? SelectedProjectId { get; set; }
    public StringCollection ProjectListData { get; set; }
    public StringCollection MyAssetData { get; set; }
    public StringCollection SyncDataList { get; set; }
    public StringCollection SyncDataDurationInfoList { get; set; }
    public StringCollection ScreenShotSettingList { get; set; }
    public string TotalTrackedTime { get; set; }
    public string UserAttentivenessTimeSlots { get; set; }
}
