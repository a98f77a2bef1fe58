/*
 * Connection states of the notice stream, Connecting included while reconnecting.
 */
namespace PhotoPresentation.Comms.Transport
{
    public enum ConnectionStatus
    {
        Connecting,
        Connected,
        Closed
    }
}
