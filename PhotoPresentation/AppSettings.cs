using System.Collections.Generic;

namespace PhotoPresentation;

/// <summary>
/// The contents of appsettings.json.
/// </summary>
public class AppSettings
{
    public ApiSettings ApiSettings { get; set; }
    public int DisplayCountPhotos { get; set; }
    public int DeleayDisplaySeconds { get; set; }
    public int StartPage { get; set; }
    public IList<int> DisplayIds { get; set; } = new List<int>();
}

public class ApiSettings
{
    /// <summary>
    /// The server without a port, e.g. tcp://127.0.0.1.
    /// </summary>
    public string Address { get; set; }
    public string UserName { get; set; }
    public string Password { get; set; }
}
