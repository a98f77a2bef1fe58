/*
 * Shared constants for two channels: streaming on port 5263 with heartbeat, timeout and reconnect
 * timings, and snapshot requests on port 5264.
 */
using System;

namespace Common;

public static class StreamingProtocol
{
    // publiczny port serwera
    public const int Port = 5263;
    public const string HeartbeatTopic = "HB";
    public static readonly TimeSpan HeartbeatInterval = TimeSpan.FromSeconds(6);
    /// <summary>
    /// 8 s, which is longer than the 6 s heartbeat interval.
    /// </summary>
    public static readonly TimeSpan Timeout = TimeSpan.FromSeconds(8);
    public static readonly TimeSpan ReconnectInterval = TimeSpan.FromSeconds(2);

    // odpowiedź aktywnego serwera po otrzymaniu 1. wiadomości od klienta (ACK)
    public const string WelcomeMessage = "WM";
}

public static class SnapshotProtocol
{
    /// <summary>
    /// One above the streaming port.
    /// </summary>
    public const int Port = 5264;
    public static readonly TimeSpan RequestTimeout = TimeSpan.FromSeconds(5);
}
