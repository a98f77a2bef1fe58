/*
 * Keeps one subscriber socket connected to one of several addresses, with all socket and timer
 * work on the poller thread the constructor starts. The first Subscribe calls Connect, which
 * subscribes every stored topic and arms the timeout timer. Each received message resets that
 * timer, the first welcome per connection raises onConnected, and other non-heartbeat messages go
 * to the update callback. On timeout, Reconnect closes the socket and arms the reconnect timer,
 * whose handler connects to the next address.
 */
using NetMQ;
using NetMQ.Sockets;

namespace Common;

/// <summary>
/// Subscriber connection to the server's notices, opened by the first Subscribe. It counts as
/// connected once the welcome message arrives; when nothing (not even a heartbeat) arrives for
/// StreamingProtocol.Timeout, it drops the socket and after ReconnectInterval connects to the next
/// address of the list, round robin.
/// </summary>
public class ReliableClient : IDisposable
{
    private readonly string m_token;
    private readonly string[] m_addresses;
    private readonly Action<NetMQMessage> m_handleUpdate;
    private readonly Action<Exception, string> m_onError;
    private readonly Action m_onConnected;
    private readonly Action m_onReconnecting;
    private readonly Action m_onClosed;
    /// <summary>
    /// Every new socket subscribes to all stored topics, so welcome and heartbeat are always among
    /// them; topics are never removed.
    /// </summary>
    private readonly List<string> m_topics = new() { StreamingProtocol.WelcomeMessage, StreamingProtocol.HeartbeatTopic };
    private readonly NetMQPoller m_poller = new();
    private readonly NetMQTimer m_timeoutTimer = new(StreamingProtocol.Timeout);
    private readonly NetMQTimer m_reconnectTimer = new(StreamingProtocol.ReconnectInterval);
    private SubscriberSocket m_subscriber;
    /// <summary>
    /// Starts at -1 so the first Connect uses index 0; with three addresses the order is 0, 1, 2,
    /// 0.
    /// </summary>
    private int m_addressIndex = -1;
    /// <summary>
    /// Reset in Reconnect, so onConnected fires once per connection even if several welcomes
    /// arrive.
    /// </summary>
    private bool m_connected;

    public string SubscriberAddress { get; private set; }

    private ReliableClient(string token, IEnumerable<string> addresses, Action<NetMQMessage> handleUpdate, Action<Exception, string> onError,
        Action onConnected, Action onReconnecting, Action onClosed)
    {
        m_token = token;
        m_addresses = addresses.ToArray();
        // An empty address list throws here.
        SubscriberAddress = m_addresses[0];
        m_handleUpdate = handleUpdate;
        m_onError = onError;
        m_onConnected = onConnected;
        m_onReconnecting = onReconnecting;
        m_onClosed = onClosed;

        // Both handlers run on the poller thread; Guard passes their exceptions to onError instead
        // of letting them escape the handler.
        m_timeoutTimer.Elapsed += (_, _) => Guard(Reconnect);
        m_reconnectTimer.Elapsed += (_, _) => Guard(Connect);
        m_poller.Add(m_timeoutTimer);
        m_poller.Add(m_reconnectTimer);
        // Neither timer may fire before the first Subscribe connects.
        m_timeoutTimer.Enable = false;
        m_reconnectTimer.Enable = false;
        m_poller.RunAsync(nameof(ReliableClient), true);
    }

    public static ReliableClient CreateInstance(string token, IEnumerable<string> addresses, Action<NetMQMessage> handleUpdate,
        Action<Exception, string> onError, Action onConnected, Action onReconnecting, Action onClosed)
    {
        return new ReliableClient(token, addresses, handleUpdate, onError, onConnected, onReconnecting, onClosed);
    }

    /// <summary>
    /// The topic is kept and subscribed again after every reconnect. The first topic connects: by
    /// then the owner holds this instance, so the callbacks that the welcome starts can use it.
    /// </summary>
    public void Subscribe(string topic)
    {
        m_poller.Run(() =>
        {
            m_topics.Add(topic);
            // No socket and no pending reconnect means nothing has connected yet; during a
            // reconnect wait the stored topic is picked up by the next Connect.
            if (m_subscriber == null && !m_reconnectTimer.Enable)
            {
                Connect();
            }
            else
            {
                m_subscriber?.Subscribe(topic);
            }
        });
    }

    private void Connect()
    {
        // Keeps the reconnect timer from repeating once the connect it scheduled runs.
        m_reconnectTimer.Enable = false;
        m_addressIndex = (m_addressIndex + 1) % m_addresses.Length;
        SubscriberAddress = m_addresses[m_addressIndex];

        m_subscriber = new SubscriberSocket();
        // Zero linger lets Dispose drop the socket at once without waiting on unsent data.
        m_subscriber.Options.Linger = TimeSpan.Zero;
        m_subscriber.ReceiveReady += (_, e) => Guard(() => Receive(e.Socket));
        m_subscriber.Connect(SubscriberAddress);
        foreach (var topic in m_topics)
        {
            m_subscriber.Subscribe(topic);
        }
        m_poller.Add(m_subscriber);
        // If nothing arrives within Timeout from here, Reconnect runs.
        m_timeoutTimer.EnableAndReset();
    }

    private void Receive(NetMQSocket socket)
    {
        var message = new NetMQMessage();
        // Drains every message already waiting and resets the timeout for each one, heartbeats
        // included.
        while (socket.TryReceiveMultipartMessage(ref message))
        {
            m_timeoutTimer.EnableAndReset();
            var topic = message.First.ConvertToString();
            if (topic == StreamingProtocol.WelcomeMessage)
            {
                if (!m_connected)
                {
                    m_connected = true;
                    m_onConnected();
                }
            }
            else if (topic != StreamingProtocol.HeartbeatTopic)
            {
                var update = new NetMQMessage();
                // Strips the token suffix: with token abc, the topic NewPhotoSessions|abc is
                // passed on as NewPhotoSessions, and later frames are copied as they are.
                update.Append(topic.Replace($"|{m_token}", string.Empty));
                foreach (var frame in message.Skip(1))
                {
                    update.Append(frame);
                }
                m_handleUpdate(update);
            }
            message = new NetMQMessage();
        }
    }

    private void Reconnect()
    {
        // Stopped so the timeout does not fire again while disconnected.
        m_timeoutTimer.Enable = false;
        CloseSocket();
        m_connected = false;
        m_onReconnecting();
        m_reconnectTimer.EnableAndReset();
    }

    private void CloseSocket()
    {
        if (m_subscriber == null)
        {
            return;
        }
        m_poller.Remove(m_subscriber);
        m_subscriber.Dispose();
        m_subscriber = null;
    }

    private void Guard(Action action)
    {
        try
        {
            action();
        }
        catch (Exception ex)
        {
            m_onError(ex, ex.Message);
        }
    }

    public void Dispose()
    {
        // CloseSocket removes the socket from the poller, so it runs before the poller is
        // disposed.
        m_poller.Stop();
        CloseSocket();
        m_poller.Dispose();
        m_onClosed();
    }
}
