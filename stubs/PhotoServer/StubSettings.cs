// Stand-in for the photo server: the display devices it accepts and the secret it signs tokens with.
namespace PhotoServer;

public class StubSettings
{
    public string TokenSecret { get; set; }
    public int TokenMinutes { get; set; }
    public List<DisplayDevice> Displays { get; set; } = new();
}

public class DisplayDevice
{
    public string Username { get; set; }
    public string Password { get; set; }
    public int DeviceId { get; set; }
    public string Name { get; set; }
    public string Number { get; set; }
}
