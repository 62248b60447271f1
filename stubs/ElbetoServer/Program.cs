// Stand-in for the tracker server and its web app. It keeps tenants, users, projects, apps,
// assets, tracker settings, news alerts and everything the desktop client sends in memory, seeded
// from seed.json, and answers every route the client calls from that state. Start it with the port
// as the only argument: dotnet ElbetoServer.dll 5080 (it listens on 127.0.0.1 only).
using System.Collections.Concurrent;
using System.Net;
using System.Text.Json;
using System.Text.Json.Nodes;
using Abp.Application.Services.Dto;
using BellaLia.Helper;
using Elbeto.Admin.AdminiStration.NewsAlerts.Dtos;
using Elbeto.Admin.AssetManagement.Assets.Dtos;
using Elbeto.Admin.Authorization.Users.Dto;
using Elbeto.Admin.Authorization.Users.Profile.Dto;
using Elbeto.Admin.Configuration.Tenants.Dto;
using Elbeto.Admin.TrackerApplication;
using Elbeto.Admin.TrackerApplication.Dtos;
using Elbeto.Admin.UserAttentiveness.Dtos;
using Microsoft.AspNetCore.SignalR;

string port = args.Length > 0 ? args[0] : "5080";
var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = Array.Empty<string>(), ContentRootPath = AppContext.BaseDirectory });
builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
builder.Logging.SetMinimumLevel(LogLevel.Warning);
builder.Services.AddSignalR();
var state = ServerState.Load(Path.Combine(AppContext.BaseDirectory, "seed.json"));
builder.Services.AddSingleton(state);
var app = builder.Build();

var readOptions = new JsonSerializerOptions(JsonSerializerDefaults.Web);
const string root = "/api/services/app";

// The client checks that the server answers with a plain request to its address.
app.MapGet("/", () => "Elbeto tracker server stand-in");

// ---- Sign-in -------------------------------------------------------------------------------
app.MapPost("/api/TokenAuth/DesktopAuthenticate", async (HttpRequest request) =>
{
    var login = await request.ReadFromJsonAsync<JsonObject>(readOptions);
    string userNameOrEmail = (string)login?["userNameOrEmailAddress"] ?? (string)login?["UserNameOrEmailAddress"] ?? "";
    string password = (string)login?["password"] ?? (string)login?["Password"] ?? "";
    string encryptedTenancy = (string)login?["tenancyName"] ?? (string)login?["TenancyName"];
    string tenancyName = null;
    if (!string.IsNullOrEmpty(encryptedTenancy))
    {
        // The client sends "name#guid#ticks", encrypted.
        tenancyName = ElbetoCryptography.Decrypt(encryptedTenancy).Split('#')[0];
    }

    var candidates = state.Users.Where(user =>
            string.Equals(user.UserName, userNameOrEmail, StringComparison.OrdinalIgnoreCase)
            || string.Equals(user.EmailAddress, userNameOrEmail, StringComparison.OrdinalIgnoreCase))
        .ToList();
    if (tenancyName != null)
    {
        var tenant = state.Tenants.FirstOrDefault(t => string.Equals(t.TenancyName, tenancyName, StringComparison.OrdinalIgnoreCase));
        candidates = candidates.Where(user => tenant != null && user.TenantId == tenant.Id).ToList();
    }
    else if (candidates.Select(user => user.TenantId).Distinct().Count() > 1)
    {
        return Results.Json(Wrap(new { requiresTenancySelection = true }));
    }

    var found = candidates.FirstOrDefault(user => user.Password == password);
    if (found == null)
    {
        return Failure(HttpStatusCode.InternalServerError, "Invalid user name or password");
    }
    return Results.Json(Wrap(state.SignIn(found)));
});

app.MapPost("/api/TokenAuth/DesktopLogout", (HttpRequest request) =>
{
    var user = state.Authorize(request);
    if (user == null)
    {
        return Results.Unauthorized();
    }
    state.SignOut(request);
    return Results.Json(Wrap<object>(null));
});

app.MapPost("/api/TokenAuth/RefreshToken", (string refreshToken) =>
{
    if (refreshToken == null || !state.RefreshTokens.ContainsKey(refreshToken))
    {
        return Failure(HttpStatusCode.BadRequest, "Unknown refresh token");
    }
    string accessToken = Guid.NewGuid().ToString("N");
    return Results.Json(Wrap(new { accessToken, encryptedAccessToken = ElbetoCryptography.Encrypt(accessToken), expireInSeconds = 86400 }));
});

// ---- Signed-in routes ------------------------------------------------------------------------
app.MapGet(root + "/desktopprojects/getprojectdetails", (HttpRequest request) => Authorized(request, user =>
    state.Projects.Where(project => project.TenantId == user.TenantId)
        .Select(project => new NameValueDto { Name = project.Name, Value = project.Id.ToString() }).ToList()));

app.MapGet(root + "/desktoptenantsettings/gettrackersettings", (HttpRequest request) => Authorized(request, user =>
    state.Tenants.First(tenant => tenant.Id == user.TenantId).Settings));

app.MapGet(root + "/desktoptrackeractivitylog/getappsdata", (HttpRequest request) => Authorized(request, user =>
    state.Apps.Select(appEntry => new NameValueDto { Name = appEntry.Name, Value = appEntry.Id.ToString() }).ToList()));

app.MapPost(root + "/desktoptrackeractivitylog/createtrackerdata", async (HttpRequest request) =>
{
    var user = state.Authorize(request);
    if (user == null) return Results.Unauthorized();
    var log = await ReadEncryptedAsync<TrackerLogDTO>(request);
    if (log == null) return Failure(HttpStatusCode.BadRequest, "Unreadable tracker log");
    state.TrackerLogs.Add(new StoredLog(user.Id, log));
    return Results.Json(Wrap(true));
});

app.MapPost(root + "/desktoptrackeractivitylog/batchcreatetrackerdata", async (HttpRequest request) =>
{
    var user = state.Authorize(request);
    if (user == null) return Results.Unauthorized();
    var batch = await ReadEncryptedAsync<BatchRequest>(request);
    if (batch?.Records == null) return Failure(HttpStatusCode.BadRequest, "Unreadable batch");

    var successful = new List<string>();
    var failed = new List<string>();
    var errors = new List<string>();
    foreach (var record in batch.Records)
    {
        if (record.Value == null || record.Value.UserId != user.Id)
        {
            failed.Add(record.Key);
            errors.Add($"{record.Key}: record is not of the signed-in user");
            continue;
        }
        state.TrackerLogs.Add(new StoredLog(user.Id, record.Value));
        successful.Add(record.Key);
    }
    return Results.Json(Wrap(new
    {
        isSuccess = true,
        data = new
        {
            successfulFilePaths = successful,
            failedFilePaths = failed,
            totalProcessed = batch.Records.Count,
            successCount = successful.Count,
            failedCount = failed.Count,
            errorMessages = errors
        },
        errorMessage = (string)null
    }));
});

app.MapPost(root + "/desktoptrackeractivitylog/CreateUserSystemInformationData", async (HttpRequest request) =>
{
    var user = state.Authorize(request);
    if (user == null) return Results.Unauthorized();
    var systemInfo = await ReadEncryptedAsync<JsonObject>(request);
    if (systemInfo == null) return Failure(HttpStatusCode.BadRequest, "Unreadable system information");
    state.SystemInformation[user.Id] = systemInfo;
    return Results.Json(Wrap(true));
});

app.MapGet(root + "/desktoptrackeractivitylog/gettopeightusedappslist", (HttpRequest request, DateTime from, DateTime to) => Authorized(request, user =>
    state.LogsOf(user.Id, from, to)
        .Where(log => log.LogFor == LogForEnum.Tracker)
        .GroupBy(log => string.IsNullOrEmpty(log.AppName) ? "Unknown Application" : log.AppName)
        .Select(group => new AppUsageDto { AppName = group.Key, UsageInMinutes = group.Sum(Minutes) })
        .OrderByDescending(usage => usage.UsageInMinutes)
        .Take(8)
        .ToList()));

app.MapGet(root + "/desktoptrackeractivitylog/getuserproductivity", (HttpRequest request, DateTime startDate, DateTime endDate) => Authorized(request, user =>
{
    var logs = state.LogsOf(user.Id, startDate, endDate).ToList();
    double productive = logs.Where(log => log.LogFor == LogForEnum.Tracker).Sum(Minutes);
    double total = logs.Sum(Minutes);
    return new UserProductivityDetailedDto { ProductiveMinutes = productive, IdleMinutes = total - productive, TotalMinutes = total };
}));

app.MapGet(root + "/desktoptrackeractivitylog/GetUserTimeDeatilReport", (HttpRequest request, DateTime from, DateTime to) => Authorized(request, user =>
    state.LogsOf(user.Id, from, to)
        .GroupBy(log => log.StartTime.Date)
        .OrderBy(group => group.Key)
        .Select(group => new GetUserReportViewDto
        {
            Date = group.Key,
            TrackedMinutes = group.Sum(Minutes),
            IdleMinutes = group.Where(log => log.LogFor != LogForEnum.Tracker).Sum(Minutes)
        })
        .ToList()));

app.MapGet(root + "/DesktopProfile/GetCurrentUserProfileForEdit", (HttpRequest request) => Authorized(request, user => new CurrentUserProfileEditDto
{
    Name = user.Name,
    Surname = user.Surname,
    EmailAddress = user.EmailAddress,
    PhoneNumber = user.PhoneNumber,
    Timezone = user.Timezone,
    TenancyName = state.Tenants.First(tenant => tenant.Id == user.TenantId).TenancyName,
    ShiftStartTime = user.ShiftStartTime,
    ShiftEndTime = user.ShiftEndTime
}));

app.MapPost(root + "/DesktopUserAttentivenessLog/Create", async (HttpRequest request) =>
{
    var user = state.Authorize(request);
    if (user == null) return Results.Unauthorized();
    var log = await ReadEncryptedAsync<CreateUserAttentivenessLogDto>(request);
    if (log == null || log.UserId != user.Id) return Failure(HttpStatusCode.BadRequest, "Attentiveness log is not of the signed-in user");
    state.AttentivenessLogs.Add(log);
    return Results.Json(Wrap(true));
});

app.MapGet(root + "/DesktopAssets/GetMyAssets", (HttpRequest request) => Authorized(request, user =>
{
    var assets = state.Assets.Where(asset => asset.UserId == user.Id)
        .Select(asset => new GetAssetForViewDto { AssetType = asset.AssetType, Asset = asset.Asset }).ToList();
    return new PagedResultDto<GetAssetForViewDto> { TotalCount = assets.Count, Items = assets };
}));

app.MapGet(root + "/DesktopNewsAlerts/getAll", (HttpRequest request) => Authorized(request, user => AlertPage(state.AlertsOf(user.Id))));

app.MapGet(root + "/DesktopNewsAlerts/GetUnreadNewsAlerts", (HttpRequest request, string machineName) => Authorized(request, user =>
    AlertPage(state.AlertsOf(user.Id).Where(alert => !state.IsRead(alert.Id, user.Id, machineName)))));

app.MapPost(root + "/DesktopNewsAlerts/MarkNewsAlertsAsRead", async (HttpRequest request) =>
{
    var user = state.Authorize(request);
    if (user == null) return Results.Unauthorized();
    var input = await ReadEncryptedAsync<MarkNewsAlertAsReadDto>(request);
    if (input?.NewsAlertIds == null) return Failure(HttpStatusCode.BadRequest, "No alert ids");
    var ownAlertIds = state.AlertsOf(user.Id).Select(alert => alert.Id).ToHashSet();
    foreach (int alertId in input.NewsAlertIds.Where(ownAlertIds.Contains))
    {
        state.ReadAlerts.Add($"{alertId}|{user.Id}|{input.MachineName}");
    }
    return Results.Json(Wrap(true));
});

// ---- The web app's pages -------------------------------------------------------------------
app.MapGet("/account/desktop-login", (string desktopUniqueId, string error) => Results.Content($"""
    <html><head><title>Desktop sign-in</title></head><body>
    <h1>Sign in to the desktop tracker</h1>
    <p style="color:red">{WebUtility.HtmlEncode(error ?? "")}</p>
    <form method="post" action="/account/desktop-login">
      <input type="hidden" name="desktopUniqueId" value="{WebUtility.HtmlEncode(desktopUniqueId ?? "")}" />
      <p>Tenancy name (when asked) <input name="tenancyName" /></p>
      <p>User name or e-mail <input name="userNameOrEmailAddress" /></p>
      <p>Password <input type="password" name="password" /></p>
      <p><button type="submit">Sign in</button></p>
    </form></body></html>
    """, "text/html"));

app.MapPost("/account/desktop-login", async (HttpRequest request, IHubContext<TrackerHub> hub) =>
{
    var form = await request.ReadFormAsync();
    string desktopUniqueId = form["desktopUniqueId"];
    string userName = form["userNameOrEmailAddress"];
    string tenancyName = form["tenancyName"];
    var user = state.Users.FirstOrDefault(candidate =>
        (string.Equals(candidate.UserName, userName, StringComparison.OrdinalIgnoreCase) || string.Equals(candidate.EmailAddress, userName, StringComparison.OrdinalIgnoreCase))
        && candidate.Password == form["password"]
        && (string.IsNullOrEmpty(tenancyName) || string.Equals(state.Tenants.First(tenant => tenant.Id == candidate.TenantId).TenancyName, tenancyName, StringComparison.OrdinalIgnoreCase)));
    if (user == null)
    {
        return Results.Redirect($"/account/desktop-login?desktopUniqueId={Uri.EscapeDataString(desktopUniqueId ?? "")}&error={Uri.EscapeDataString("Invalid user name or password")}");
    }
    // The desktop reads the result with System.Text.Json's default, PascalCase names.
    string result = JsonSerializer.Serialize(ToPascalCase(state.SignIn(user)));
    await hub.Clients.All.SendAsync("ReceiveDesktopAuthToken", desktopUniqueId, result);
    return Results.Content("<html><body><h1>Signed in</h1><p>You can return to the desktop tracker.</p></body></html>", "text/html");
});

app.MapGet("/account/forgot-password", () => Results.Content("<html><body><h1>Forgot password</h1><p>Enter your e-mail address to receive a reset link.</p><form><input name=\"email\" /><button>Send</button></form></body></html>", "text/html"));
app.MapGet("/account/select-edition", () => Results.Content("<html><body><h1>Select an edition</h1><p>Free, Standard or Premium.</p></body></html>", "text/html"));

// ---- The web app's admin actions and a look at the held state ------------------------------
app.MapPost("/admin/news-alerts", async (HttpRequest request, IHubContext<TrackerHub> hub) =>
{
    var input = await request.ReadFromJsonAsync<AdminAlert>(readOptions);
    var alert = state.AddAlert(input.Title, input.Description, input.UserIds);
    await hub.Clients.All.SendAsync("NewsAlertMessageFromWeb", alert.Id, alert.Title, alert.Description, alert.UserIds);
    return Results.Json(alert);
});

app.MapPost("/admin/sync-requests/{kind}", async (string kind, HttpRequest request, IHubContext<TrackerHub> hub) =>
{
    var input = await request.ReadFromJsonAsync<AdminSyncRequest>(readOptions);
    string message = kind switch
    {
        "settings" => "SettingSyncRequestFromWeb",
        "projects" => "ProjectListSyncRequestFromWeb",
        "system-configuration" => "SystemConfigSyncRequestFromWeb",
        _ => null
    };
    if (message == null) return Results.NotFound();
    await hub.Clients.All.SendAsync(message, input.UserIds);
    return Results.Json(new { sent = message, userIds = input.UserIds });
});

app.MapGet("/admin/state", () => Results.Json(new
{
    trackerLogs = state.TrackerLogs.GroupBy(log => log.UserId).ToDictionary(group => group.Key.ToString(), group => group.Select(log => new
    {
        log.Log.ProjectId,
        log.Log.LogUniqueId,
        log.Log.Activity,
        log.Log.LogFor,
        log.Log.StartTime,
        log.Log.EndTime,
        log.Log.AppName,
        log.Log.WindowTitle,
        log.Log.AppId,
        screenshotBytes = log.Log.FileBytes?.Length ?? 0
    })),
    systemInformation = state.SystemInformation,
    attentivenessLogs = state.AttentivenessLogs,
    readAlerts = state.ReadAlerts,
    signedIn = state.Tokens.Values,
    hubMessages = state.HubMessages
}));

// The public-address echo the client's IPHelper asks.
app.MapGet("/api/public-ip", (HttpContext context) => context.Connection.RemoteIpAddress?.MapToIPv4().ToString() ?? "");

app.MapHub<TrackerHub>("/signalr-chat");
app.Run();

// Wraps a result the way the client's ApiResponseWrapper and AuthenticateApiResponse read it.
static object Wrap<T>(T result) => new { result, targetUrl = (string)null, success = true, error = (object)null, unAuthorizedRequest = false, __abp = true };

static IResult Failure(HttpStatusCode status, string message) =>
    Results.Json(new { result = (object)null, success = false, error = new { message }, unAuthorizedRequest = status == HttpStatusCode.Unauthorized, __abp = true }, statusCode: (int)status);

IResult Authorized<T>(HttpRequest request, Func<SeedUser, T> answer)
{
    var user = state.Authorize(request);
    return user == null ? Results.Unauthorized() : Results.Json(Wrap(answer(user)));
}

async Task<T> ReadEncryptedAsync<T>(HttpRequest request)
{
    try
    {
        var body = await request.ReadFromJsonAsync<TrackerEncryptedData>(readOptions);
        string json = ElbetoCryptography.Decrypt(body?.EncryptedData ?? "");
        return string.IsNullOrEmpty(json) ? default : JsonSerializer.Deserialize<T>(json, readOptions);
    }
    catch (JsonException)
    {
        return default;
    }
}

static double Minutes(TrackerLogDTO log) => Math.Max(0, (log.EndTime - log.StartTime).TotalMinutes);

static PagedResultDto<object> AlertPage(IEnumerable<SeedAlert> alerts)
{
    var items = alerts.Select(alert => (object)new
    {
        newsAlert = new { id = alert.Id, title = alert.Title, description = alert.Description, creationTime = alert.CreationTime, activeDate = alert.ActiveDate }
    }).ToList();
    return new PagedResultDto<object> { TotalCount = items.Count, Items = items };
}

static Dictionary<string, object> ToPascalCase(Dictionary<string, object> result) =>
    result.ToDictionary(entry => char.ToUpperInvariant(entry.Key[0]) + entry.Key.Substring(1), entry => entry.Value);

/// <summary>The hub the desktop clients connect to.</summary>
public class TrackerHub : Hub
{
    private readonly ServerState state;

    public TrackerHub(ServerState state)
    {
        this.state = state;
    }

    public Task MessageFromWindowApplication(string message)
    {
        state.HubMessages.Add(message);
        return Task.CompletedTask;
    }
}

public record SeedTenant(int Id, string TenancyName, TrackerSettingsDto Settings);

public record SeedUser(long Id, int TenantId, string UserName, string EmailAddress, string Password, string Name, string Surname,
    string PhoneNumber, string Timezone, TimeSpan? ShiftStartTime, TimeSpan? ShiftEndTime, bool ShouldResetPassword);

public record SeedProject(int Id, int TenantId, string Name);

public record SeedApp(long Id, string Name);

public record SeedAsset(long UserId, string AssetType, AssetDto Asset);

public record SeedAlert(int Id, int TenantId, string Title, string Description, DateTime CreationTime, DateTime ActiveDate, List<long> UserIds);

public record StoredLog(long UserId, TrackerLogDTO Log);

public record AdminAlert(string Title, string Description, List<long> UserIds);

public record AdminSyncRequest(List<long> UserIds);

public class BatchRequest
{
    public Dictionary<string, TrackerLogDTO> Records { get; set; }
}

/// <summary>Everything the server holds, seeded from seed.json.</summary>
public class ServerState
{
    public List<SeedTenant> Tenants { get; set; } = new();
    public List<SeedUser> Users { get; set; } = new();
    public List<SeedProject> Projects { get; set; } = new();
    public List<SeedApp> Apps { get; set; } = new();
    public List<SeedAsset> Assets { get; set; } = new();
    public List<SeedAlert> NewsAlerts { get; set; } = new();

    /// <summary>Live desktop tokens and the user each belongs to.</summary>
    public ConcurrentDictionary<string, long> Tokens { get; } = new();
    public ConcurrentDictionary<string, long> RefreshTokens { get; } = new();
    public ConcurrentBag<StoredLog> TrackerLogs { get; } = new();
    public ConcurrentDictionary<long, JsonObject> SystemInformation { get; } = new();
    public ConcurrentBag<CreateUserAttentivenessLogDto> AttentivenessLogs { get; } = new();
    public ConcurrentBag<string> ReadAlerts { get; } = new();
    public ConcurrentBag<string> HubMessages { get; } = new();

    public static ServerState Load(string seedPath) =>
        JsonSerializer.Deserialize<ServerState>(File.ReadAllText(seedPath), new JsonSerializerOptions(JsonSerializerDefaults.Web));

    /// <summary>
    /// Issues the tokens of a sign-in. The DesktopAuthToken is a JSON object whose Token field
    /// the server reads back from the VF-API-KEY header.
    /// </summary>
    public Dictionary<string, object> SignIn(SeedUser user)
    {
        string token = Guid.NewGuid().ToString("N");
        string refreshToken = Guid.NewGuid().ToString("N");
        Tokens[token] = user.Id;
        RefreshTokens[refreshToken] = user.Id;
        string accessToken = Guid.NewGuid().ToString("N");
        return new Dictionary<string, object>
        {
            ["accessToken"] = accessToken,
            ["encryptedAccessToken"] = ElbetoCryptography.Encrypt(accessToken),
            ["expireInSeconds"] = 86400,
            ["shouldResetPassword"] = user.ShouldResetPassword,
            ["userId"] = user.Id,
            ["refreshToken"] = refreshToken,
            ["refreshTokenExpireInSeconds"] = 30 * 86400,
            ["requiresTenancySelection"] = false,
            ["desktopAuthToken"] = JsonSerializer.Serialize(new { UserId = user.Id, TenantId = user.TenantId, Token = token })
        };
    }

    /// <summary>The user of a live VF-API-KEY, null when the header is missing or ended.</summary>
    public SeedUser Authorize(HttpRequest request)
    {
        string token = TokenOf(request);
        return token != null && Tokens.TryGetValue(token, out long userId) ? Users.FirstOrDefault(user => user.Id == userId) : null;
    }

    public void SignOut(HttpRequest request)
    {
        string token = TokenOf(request);
        if (token != null)
        {
            Tokens.TryRemove(token, out _);
        }
    }

    private static string TokenOf(HttpRequest request)
    {
        string header = request.Headers["VF-API-KEY"];
        if (string.IsNullOrEmpty(header))
        {
            return null;
        }
        try
        {
            return JsonNode.Parse(header)?["Token"]?.GetValue<string>();
        }
        catch (JsonException)
        {
            return null;
        }
    }

    public IEnumerable<TrackerLogDTO> LogsOf(long userId, DateTime from, DateTime to) =>
        TrackerLogs.Where(log => log.UserId == userId && log.Log.StartTime.Date >= from.Date && log.Log.StartTime.Date <= to.Date).Select(log => log.Log);

    public IEnumerable<SeedAlert> AlertsOf(long userId)
    {
        lock (NewsAlerts)
        {
            return NewsAlerts.Where(alert => alert.UserIds.Contains(userId)).OrderByDescending(alert => alert.ActiveDate).ToList();
        }
    }

    public bool IsRead(int alertId, long userId, string machineName) => ReadAlerts.Contains($"{alertId}|{userId}|{machineName}");

    public SeedAlert AddAlert(string title, string description, List<long> userIds)
    {
        lock (NewsAlerts)
        {
            var alert = new SeedAlert(NewsAlerts.Select(existing => existing.Id).DefaultIfEmpty(0).Max() + 1, 0, title, description, DateTime.Now, DateTime.Now, userIds ?? new List<long>());
            NewsAlerts.Add(alert);
            return alert;
        }
    }
}
