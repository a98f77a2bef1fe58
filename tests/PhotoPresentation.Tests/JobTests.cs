/*
 * Integration tests that run login, notices, the photo grid, reconnect and logout through the
 * program's classes; each test starts its own StubServerRunner and disposes it at the end. The
 * server collection keeps xUnit from running these tests in parallel with each other, since they
 * bind the same loopback ports. Each awaited event is bounded by Wait, so a missing event fails
 * the test with a timeout instead of hanging it.
 */
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using Common;
using Common.Models.Photo;
using Microsoft.Extensions.DependencyInjection;
using PhotoPresentation.Comms;
using PhotoPresentation.Comms.Transport;
using PhotoPresentation.IOC;
using PhotoPresentation.Services;
using PhotoPresentation.ViewModels;

namespace PhotoPresentation.Tests;

/// <summary>
/// The program's jobs, through its own classes, against the server stand-in on loopback.
/// </summary>
[Collection("server")]
public class JobTests
{
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(20);

    private static async Task<UserProvider> LogIn()
    {
        var provider = new UserProvider(StubServerRunner.Address);
        await provider.Login(StubServerRunner.UserName, StubServerRunner.Password);
        return provider;
    }

    private static Task<ConnectionInfo> Next(AvailablePhotoSessionService service, ConnectionStatus status)
    {
        // ToTask subscribes at once, so callers create this task before the action that raises the
        // status, or the event could be missed.
        return service.ConnectionStatusStream.FirstAsync(c => c.ConnectionStatus == status).Timeout(Wait).ToTask();
    }

    private static void Initialize(AvailablePhotoSessionService service, string token)
    {
        // The topic name maps to the notice type, and the same names seed the last-value cache.
        var topics = new Dictionary<string, Type> { { Topics.NewPhotoSessions.ToString(), typeof(NewPhotoSessionsChanged) } };
        service.Initialize(token, new[] { StubServerRunner.Address }, App.KnownTypes, topics, new DefaultLastValueCache<object>(topics.Keys));
    }

    [Fact]
    public async Task Login_WithGoodCredentials_GivesTokenAndDisplayNames()
    {
        using var server = new StubServerRunner();
        var provider = await LogIn();

        Assert.False(string.IsNullOrEmpty(provider.UserInfo.Token));
        Assert.Equal(StubServerRunner.UserName, provider.UserInfo.Username);
        Assert.Equal("Ekran testowy", provider.UserInfo.Fullname);
        // A display login yields a DeviceUserInfo carrying the device id from the server's
        // settings.
        Assert.Equal(100, ((DeviceUserInfo)provider.UserInfo).DeviceId);
    }

    [Fact]
    public async Task Login_WithWrongPassword_LeavesUserInfoNullAndReportsInvalid()
    {
        using var server = new StubServerRunner();
        var provider = new UserProvider(StubServerRunner.Address);
        var statuses = new List<LoginInfo>();
        using var subscription = provider.LoginStatusStream.Subscribe(statuses.Add);

        await provider.Login(StubServerRunner.UserName, "zle");

        Assert.Null(provider.UserInfo);
        Assert.Equal(LoginStatus.Invalid, statuses.Last().LoginStatus);
    }

    [Fact]
    public async Task Login_WithEmptyField_ReportsErrorWithoutAskingServer()
    {
        // No server is started: a whitespace password is refused before any request is sent, which
        // gives exactly one Error status.
        var provider = new UserProvider("tcp://127.0.0.1");
        var statuses = new List<LoginInfo>();
        using var subscription = provider.LoginStatusStream.Subscribe(statuses.Add);

        await provider.Login(StubServerRunner.UserName, " ");

        Assert.Null(provider.UserInfo);
        var status = Assert.Single(statuses);
        Assert.Equal(LoginStatus.Error, status.LoginStatus);
        Assert.Equal("Login i hasło jest wymagane.", status.Message);
    }

    [Fact]
    public async Task Notices_ConnectThenDeliverNewSession()
    {
        using var server = new StubServerRunner(1);
        var provider = await LogIn();
        using var service = new AvailablePhotoSessionService();
        // Both awaits are set up before Initialize so the first events cannot be missed.
        var connected = Next(service, ConnectionStatus.Connected);
        var added = service.GetUpdatePhotosRequiredStream().FirstAsync(n => n.Status == UpdateStreamStatus.Add).Timeout(Wait).ToTask();

        Initialize(service, provider.UserInfo.Token);
        await connected;
        // One session already exists, so the added photo becomes session 2.
        server.AddPhoto(2);

        Assert.Equal(2, (await added).PhotoSessionId);
    }

    [Fact]
    public async Task Grid_ShowsNewestFirstPhotosOfDisplayedCamerasOnly()
    {
        // The expected result rests on sessions numbered in argument order: cameras 1 and 2 hold
        // sessions 1 to 5, and the four newest are 5, 4, 3, 2.
        using var server = new StubServerRunner(1, 1, 1, 2, 2, 3, 3);
        App.Configuration = new AppSettings
        {
            ApiSettings = new ApiSettings { Address = StubServerRunner.Address, UserName = StubServerRunner.UserName, Password = StubServerRunner.Password },
            DisplayCountPhotos = 4,
            DeleayDisplaySeconds = 0,
            StartPage = 1,
            DisplayIds = new List<int> { 1, 2 }
        };
        var services = new ServiceCollection();
        services.AddCommonServices();
        var viewModel = services.BuildServiceProvider().GetRequiredService<MainViewModel>();

        await viewModel.OnLoadCommand.ExecuteAsync(null);
        var deadline = DateTime.Now + Wait;
        // Polls every 100 ms until four sessions show or Wait runs out; a timeout falls through to
        // the asserts, which then fail.
        while (viewModel.PhotoSessions.Count < 4 && DateTime.Now < deadline)
        {
            await Task.Delay(100);
        }
        await viewModel.OnClosingCommand.ExecuteAsync(null);

        Assert.Equal(new[] { 5, 4, 3, 2 }, viewModel.PhotoSessions.Select(p => p.Number));
        Assert.All(viewModel.PhotoSessions, p => Assert.Contains(p.PhotoDeviceId, new[] { 1, 2 }));
        // Four photos per page are expected to lay out as two columns.
        Assert.Equal(2, viewModel.DisplayColumns);
    }

    [Fact]
    public async Task Reconnect_AfterServerStopsAndStartsAgain()
    {
        using var server = new StubServerRunner();
        var provider = await LogIn();
        using var service = new AvailablePhotoSessionService();
        var connected = Next(service, ConnectionStatus.Connected);
        Initialize(service, provider.UserInfo.Token);
        await connected;

        // Created before Stop so the Connecting status caused by the missing heartbeats is caught.
        var connecting = Next(service, ConnectionStatus.Connecting);
        server.Stop();
        await connecting;
        var reconnected = Next(service, ConnectionStatus.Connected);
        server.Start();

        // With a single address, round robin returns to the same server after the restart.
        Assert.Equal("tcp://127.0.0.1:5263", (await reconnected).Server);
    }

    [Fact]
    public async Task Logout_RefusesTheOldToken()
    {
        using var server = new StubServerRunner(1);
        var provider = await LogIn();
        using var service = new AvailablePhotoSessionService();
        Initialize(service, provider.UserInfo.Token);

        Assert.True((await service.Logout()).Success);
        // After logout the same token is refused, which surfaces here as AuthResponseException.
        await Assert.ThrowsAsync<AuthResponseException>(() =>
            service.DisplayPhotoSessions(new DisplayPhotoSession { Date = DateTime.Now, Page = 1, PageSize = 4 }));
    }
}
