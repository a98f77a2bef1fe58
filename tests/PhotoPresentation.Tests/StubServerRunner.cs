using PhotoServer;

namespace PhotoPresentation.Tests;

/// <summary>
/// Runs the server stand-in on loopback over a temporary photo folder; tests that use it share
/// the fixed ports, so they run one at a time.
/// </summary>
public sealed class StubServerRunner : IDisposable
{
    public const string Address = "tcp://127.0.0.1";
    public const string UserName = "ekran1";
    public const string Password = "tajne";

    private static readonly StubSettings Settings = new()
    {
        TokenSecret = "test-secret",
        TokenMinutes = 60,
        Displays = { new DisplayDevice { Username = UserName, Password = Password, DeviceId = 100, Name = "Ekran testowy", Number = "E1" } }
    };

    private readonly string m_folder = Directory.CreateTempSubdirectory("photos").FullName;
    private StubServer m_server;

    public StubServerRunner(params int[] cameras)
    {
        foreach (var camera in cameras)
        {
            AddPhoto(camera);
        }
        Start();
    }

    public void AddPhoto(int camera)
    {
        var folder = Directory.CreateDirectory(Path.Combine(m_folder, camera.ToString())).FullName;
        File.WriteAllBytes(Path.Combine(folder, $"{Directory.GetFiles(folder).Length}.jpg"), new byte[] { 0xFF, 0xD8, 0xFF });
    }

    public void Start()
    {
        // The last test's server closes its sockets in the background: its ports may be taken a moment longer.
        for (var attempt = 1; ; attempt++)
        {
            m_server = new StubServer(Settings, m_folder, _ => { });
            try
            {
                m_server.Start();
                return;
            }
            catch (NetMQ.AddressAlreadyInUseException) when (attempt < 50)
            {
                m_server.Dispose();
                Thread.Sleep(100);
            }
        }
    }

    public void Stop()
    {
        m_server?.Dispose();
        m_server = null;
    }

    public void Dispose()
    {
        Stop();
        Directory.Delete(m_folder, true);
    }
}

[CollectionDefinition("server", DisableParallelization = true)]
public class ServerCollection
{
}
