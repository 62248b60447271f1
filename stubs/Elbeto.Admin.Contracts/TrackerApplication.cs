// Stand-in for the tracker server's contract types: tracker application enums and DTOs.
using System;

namespace Elbeto.Admin.TrackerApplication
{
    /// <summary>What a tracker log records: normal tracking, or an idle stretch and its kind.</summary>
    public enum LogForEnum
    {
        Tracker = 0,
        Idle = 1,
        Meeting = 2,
        Private = 3
    }

    /// <summary>Whether an app entry is a desktop application or a web address.</summary>
    public enum AppTypeEnum
    {
        App = 0,
        Url = 1
    }
}

namespace Elbeto.Admin.TrackerApplication.Dtos
{
    /// <summary>One interval's log, written to disk encrypted and sent to the server in batches.</summary>
    public class TrackerLogDTO
    {
        public long UserId { get; set; }

        public int ProjectId { get; set; }

        /// <summary>The tracking session the interval belongs to.</summary>
        public string LogUniqueId { get; set; }

        public string Activity { get; set; }

        public LogForEnum LogFor { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        /// <summary>The foreground application's process name, its window title and its id in the apps list.</summary>
        public string AppName { get; set; }

        public string WindowTitle { get; set; }

        public long? AppId { get; set; }

        /// <summary>The screenshot as JPEG.</summary>
        public byte[] FileBytes { get; set; }
    }

    /// <summary>The encrypted JSON body of a signed-in POST.</summary>
    public class TrackerEncryptedData
    {
        public string EncryptedData { get; set; }
    }

    /// <summary>Tracked time of one application, for the top-eight chart.</summary>
    public class AppUsageDto
    {
        public string AppName { get; set; }

        public double UsageInMinutes { get; set; }
    }

    /// <summary>One day of the user's time detail report.</summary>
    public class GetUserReportViewDto
    {
        public DateTime Date { get; set; }

        public double TrackedMinutes { get; set; }

        public double IdleMinutes { get; set; }
    }
}
