// Stand-in for the tracker server's contract types: users, profile, news alerts and assets.
using System;
using System.Collections.Generic;

namespace Elbeto.Admin.Authorization.Users.Dto
{
    /// <summary>The user's productive, idle and total time for a period.</summary>
    public class UserProductivityDetailedDto
    {
        public double ProductiveMinutes { get; set; }

        public double IdleMinutes { get; set; }

        public double TotalMinutes { get; set; }
    }
}

namespace Elbeto.Admin.Authorization.Users.Profile.Dto
{
    /// <summary>The signed-in user's profile.</summary>
    public class CurrentUserProfileEditDto
    {
        public string Name { get; set; }

        public string Surname { get; set; }

        public string EmailAddress { get; set; }

        public string PhoneNumber { get; set; }

        public string Timezone { get; set; }

        public string TenancyName { get; set; }

        public TimeSpan? ShiftStartTime { get; set; }

        public TimeSpan? ShiftEndTime { get; set; }
    }
}

namespace Elbeto.Admin.AdminiStration.NewsAlerts.Dtos
{
    /// <summary>News alerts to mark as read on this machine.</summary>
    public class MarkNewsAlertAsReadDto
    {
        public List<int> NewsAlertIds { get; set; }

        public string MachineName { get; set; }
    }
}

namespace Elbeto.Admin.AssetManagement.Enum
{
    /// <summary>Where an asset stands.</summary>
    public enum AssetStatus
    {
        InStock = 0,
        Assigned = 1,
        InRepair = 2,
        Retired = 3
    }
}

namespace Elbeto.Admin.AssetManagement.Assets.Dtos
{
    /// <summary>An asset as listed for its user.</summary>
    public class GetAssetForViewDto
    {
        public AssetDto Asset { get; set; }

        public string AssetType { get; set; }
    }

    /// <summary>An asset's own fields.</summary>
    public class AssetDto
    {
        public string AssetName { get; set; }

        public string Manufacturer { get; set; }

        public string Model { get; set; }

        public string SerialNumber { get; set; }

        public Elbeto.Admin.AssetManagement.Enum.AssetStatus Status { get; set; }
    }
}
