// Stand-in for the tracker server's contract types: tenant tracker settings.
using Elbeto.Admin.UserAttentiveness;
using Elbeto.Admin.UserAttentiveness.Enums;

namespace Elbeto.Admin.Configuration
{
    /// <summary>What a screenshot is taken of.</summary>
    public enum TakeScreenshotFromEnum
    {
        Screen = 0
    }
}

namespace Elbeto.Admin.Configuration.Tenants.Dto
{
    /// <summary>The tenant's tracker settings; times are in minutes, ImageQuality from 10 to 100.</summary>
    public class TrackerSettingsDto
    {
        public int ImageQuality { get; set; }

        public int TimeInterval { get; set; }

        public Elbeto.Admin.Configuration.TakeScreenshotFromEnum TakeScreenshotFrom { get; set; }

        public int IdleTime { get; set; }

        public bool ShowScreenshotPopup { get; set; }

        public int ActivityPopupTime { get; set; }

        public bool RunOnStartup { get; set; }

        public bool IsPrivateIdle { get; set; }

        public bool IsMeetingIdle { get; set; }

        public bool IsZeroClick { get; set; }

        public UserAttentivenessSettings UserAttentivenessSettings { get; set; }
    }
}

namespace Elbeto.Admin.UserAttentiveness
{
    /// <summary>The attentiveness question settings inside the tracker settings.</summary>
    public class UserAttentivenessSettings
    {
        public bool IsUserAttentivenessEnabled { get; set; }

        public int ShowQuestionPopupCount { get; set; }

        public int UserShiftHours { get; set; }

        public int DisappearQuestionPopupTime { get; set; }

        public QuestionTypeEnum QuestionType { get; set; }
    }
}
