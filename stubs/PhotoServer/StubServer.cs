// Stand-in for the photo server: answers the display's requests on SnapshotProtocol.Port and
// publishes welcome, heartbeat and new-session notices on StreamingProtocol.Port, both on loopback.
// Each image file below the photo folder is one session with one photo; its subfolder names the camera.
using System.Text;
using Common;
using Common.Auth;
using Common.Models;
using Common.Models.List;
using Common.Models.Photo;
using Common.Utils;
using NetMQ;
using NetMQ.Sockets;

namespace PhotoServer;

public sealed class StubServer : IDisposable
{
    private static readonly string[] ImageExtensions = { ".jpg", ".jpeg", ".png", ".bmp" };

    private readonly StubSettings m_settings;
    private readonly string m_folder;
    private readonly Action<string> m_log;
    private readonly TokenManager m_tokenManager;
    private readonly WireSerializer m_serializer = new();
    private readonly NetMQPoller m_poller = new();
    private readonly RouterSocket m_router = new();
    private readonly XPublisherSocket m_publisher = new();
    private readonly NetMQTimer m_heartbeat = new(StreamingProtocol.HeartbeatInterval);
    private readonly NetMQTimer m_scan = new(TimeSpan.FromSeconds(1));
    private readonly HashSet<string> m_subscriptions = new();
    private readonly HashSet<string> m_loggedOut = new();
    private readonly HashSet<string> m_knownFiles = new();
    private readonly List<AvailablePhotoSession> m_sessions = new();

    public StubServer(StubSettings settings, string folder, Action<string> log)
    {
        m_settings = settings;
        m_folder = folder;
        m_log = log;
        m_tokenManager = new TokenManager(settings.TokenSecret, settings.TokenMinutes);
    }

    public void Start()
    {
        m_router.Bind($"tcp://127.0.0.1:{SnapshotProtocol.Port}");
        m_publisher.Options.XPubVerbose = true;
        m_publisher.Bind($"tcp://127.0.0.1:{StreamingProtocol.Port}");
        m_router.ReceiveReady += (_, e) => OnRequest(e.Socket.ReceiveMultipartMessage());
        m_publisher.ReceiveReady += (_, e) => OnSubscription(e.Socket.ReceiveFrameBytes());
        m_heartbeat.Elapsed += (_, _) => m_publisher.SendFrame(StreamingProtocol.HeartbeatTopic);
        m_scan.Elapsed += (_, _) => ScanFolder();
        m_poller.Add(m_router);
        m_poller.Add(m_publisher);
        m_poller.Add(m_heartbeat);
        m_poller.Add(m_scan);
        ScanFolder();
        m_poller.RunAsync(nameof(StubServer), true);
    }

    private void OnSubscription(byte[] frame)
    {
        if (frame.Length == 0 || frame[0] != 1)
        {
            return;
        }
        var topic = Encoding.UTF8.GetString(frame, 1, frame.Length - 1);
        if (topic == StreamingProtocol.WelcomeMessage)
        {
            m_publisher.SendFrame(StreamingProtocol.WelcomeMessage);
        }
        else if (topic != StreamingProtocol.HeartbeatTopic)
        {
            m_subscriptions.Add(topic);
        }
    }

    private void ScanFolder()
    {
        var files = Directory.EnumerateFiles(m_folder, "*", SearchOption.AllDirectories)
            .Where(f => ImageExtensions.Contains(Path.GetExtension(f).ToLowerInvariant()) && !m_knownFiles.Contains(f))
            .OrderBy(f => f, StringComparer.Ordinal);
        foreach (var file in files)
        {
            m_knownFiles.Add(file);
            int.TryParse(Path.GetFileName(Path.GetDirectoryName(file)), out var deviceId);
            var now = DateTime.Now;
            var session = new AvailablePhotoSession
            {
                Id = m_sessions.Count + 1,
                Number = m_sessions.Count + 1,
                DeviceId = deviceId,
                CreatedAt = now,
                TimeStamp = now,
                Status = PhotoSessionStatus.New,
                Photos = new List<AvailablePhoto>
                {
                    new() { Id = m_sessions.Count + 1, CreatedAt = now, Data = File.ReadAllBytes(file), DeviceId = deviceId }
                }
            };
            m_sessions.Add(session);
            m_log($"Nowa sesja {session.Id}: {file}, aparat {deviceId}");
            PublishNewSession(session.Id);
        }
    }

    private void PublishNewSession(int id)
    {
        var body = m_serializer.Serialize(new NewPhotoSessionsChanged(id, UpdateStreamStatus.Add));
        foreach (var subscription in m_subscriptions.Where(s => s.StartsWith($"{Topics.NewPhotoSessions}|")))
        {
            if (IsValid(subscription.Substring(subscription.IndexOf('|') + 1)))
            {
                m_publisher.SendMoreFrame(subscription).SendFrame(body);
            }
        }
    }

    private bool IsValid(string token)
    {
        try
        {
            return !m_loggedOut.Contains(token) && m_tokenManager.VerifyDeviceToken(token) != null;
        }
        catch (Exception)
        {
            return false;
        }
    }

    private void OnRequest(NetMQMessage request)
    {
        var identity = request.Pop();
        request.Pop();
        var topicName = request.Last.ConvertToString();
        request.RemoveFrame(request.Last);
        int status;
        ResponseData answer;
        try
        {
            (status, answer) = Enum.TryParse<Topics>(topicName, out var topic) ? Handle(topic, request) : Error(400, $"Nieobsługiwany temat: {topicName}");
        }
        catch (Exception ex)
        {
            (status, answer) = Error(500, ex.Message);
        }
        var response = new NetMQMessage();
        response.Append(identity);
        response.Append(m_serializer.Serialize(status));
        response.Append(m_serializer.Serialize(answer));
        m_router.SendMultipartMessage(response);
    }

    private (int, ResponseData) Handle(Topics topic, NetMQMessage request)
    {
        if (topic == Topics.AuthorizeDisplay)
        {
            return ((int)Errors.Success, Authorize(request[0].ConvertToString(Encoding.UTF8), request[1].ConvertToString(Encoding.UTF8)));
        }
        if (topic != Topics.DisplayPhotoSessions && topic != Topics.Logout)
        {
            return Error(400, $"Nieobsługiwany temat: {topic}");
        }
        var token = request.Pop().ConvertToString(Encoding.UTF8);
        if (!IsValid(token))
        {
            return Error((int)Errors.Unauthorized, "Nieprawidłowy token.");
        }
        if (topic == Topics.Logout)
        {
            m_loggedOut.Add(token);
            m_log($"Wylogowano wyświetlacz {m_tokenManager.VerifyDeviceToken(token).Username}");
            return ((int)Errors.Success, new LogoutResponseData { Success = true });
        }
        return ((int)Errors.Success, Search(ObjectCoverterToBytes.ByteArrayToObject<DisplayPhotoSession>(request.Pop().ToByteArray())));
    }

    private TokenAparatResponse Authorize(string username, string password)
    {
        var display = m_settings.Displays.FirstOrDefault(d => d.Username == username && d.Password == password);
        if (display == null)
        {
            m_log($"Nieudane logowanie: {username}");
            return new TokenAparatResponse { IsSuccess = false, Message = "Nieprawidłowy login lub hasło." };
        }
        m_log($"Zalogowano wyświetlacz {username}");
        var device = new AuthDevice { Username = display.Username, DeviceId = display.DeviceId, Name = display.Name, Number = display.Number, DeviceType = DeviceType.Display };
        return new TokenAparatResponse
        {
            IsSuccess = true,
            Token = m_tokenManager.GenerateToken(device),
            DeviceId = display.DeviceId,
            Fullname = display.Name,
            Username = display.Username,
            Number = display.Number
        };
    }

    private SearchListResponseData<AvailablePhotoSession> Search(DisplayPhotoSession request)
    {
        var matches = m_sessions
            .Where(s => request.Date == null || s.CreatedAt.Date == request.Date.Value.Date)
            .Where(s => request.DeviceIds == null || request.DeviceIds.Count == 0 || request.DeviceIds.Contains(s.DeviceId))
            .OrderByDescending(s => s.CreatedAt).ThenByDescending(s => s.Id)
            .ToList();
        return new SearchListResponseData<AvailablePhotoSession>
        {
            TotalCount = matches.Count,
            Page = request.Page,
            PageSize = request.PageSize,
            Results = matches.Skip((request.Page - 1) * request.PageSize).Take(request.PageSize).ToList()
        };
    }

    private static (int, ResponseData) Error(int code, string message)
    {
        return (code, new ErrorResponseData { ErrorCode = code, Message = message, UserMessage = message });
    }

    public void Dispose()
    {
        m_poller.Dispose();
        m_router.Dispose();
        m_publisher.Dispose();
    }
}
