using System.Runtime.InteropServices;
using Elbeto.Admin.TrackerApplication;
using BellaLia.Common;
using BellaLia.Service;

namespace BellaLia.Helper
{
    internal class IdleTimeDetectionHelper
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct LASTINPUTINFO
        {
            public uint cbSize;
            public uint dwTime;
        }

        [DllImport("user32.dll")]
        private static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

        /// <summary>
        /// True when the time since the last keyboard or mouse input reaches the IdleTime setting
        /// (minutes, 5 when unset or unreadable). When the input time cannot be read the system counts as in use.
        /// </summary>
        public static bool CheckSystemIsIdle()
        {
            string? idleSetting = SettingPropertyHelper.GetListProperties(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.IdleTime);
            int idleMinutes = int.TryParse(idleSetting, out int minutes) ? minutes : 5;
            try
            {
                var lastInput = new LASTINPUTINFO { cbSize = (uint)Marshal.SizeOf(typeof(LASTINPUTINFO)) };
                if (!GetLastInputInfo(ref lastInput))
                {
                    return false;
                }
                // Both counts are milliseconds since start-up in 32 bits, so the difference is right
                // across a wrap.
                uint idleMilliseconds = unchecked((uint)Environment.TickCount - lastInput.dwTime);
                return TimeSpan.FromMilliseconds(idleMilliseconds).TotalMinutes >= idleMinutes;
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                LoggerService.logger.Warn($"Last input time unavailable: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// The kind an idle stretch is logged as: a meeting when IsMeetingIdle is True, private
        /// when IsPrivateIdle is True, else idle.
        /// </summary>
        public static LogForEnum GetIdleEnum()
        {
            var screenShotSettingList = SettingPropertyHelper.GetProperties().ScreenShotSettingList;
            if (SettingPropertyHelper.GetListProperties(screenShotSettingList, DesktopTrackerVariable.IsMeetingIdle) == "True")
            {
                return LogForEnum.Meeting;
            }
            if (SettingPropertyHelper.GetListProperties(screenShotSettingList, DesktopTrackerVariable.IsPrivateIdle) == "True")
            {
                return LogForEnum.Private;
            }
            return LogForEnum.Idle;
        }
    }
}
