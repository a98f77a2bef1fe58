/*
 * Read-only pair of a connection status and a server string, which ToString formats as one
 * Polish-language line.
 */
namespace PhotoPresentation.Comms.Transport
{
    public class ConnectionInfo
    {
        public ConnectionStatus ConnectionStatus { get; private set; }
        public string Server { get; private set; }

        /// <summary>
        /// Both values are stored as given, and a null server prints as empty text.
        /// </summary>
        public ConnectionInfo(ConnectionStatus connectionStatus, string server)
        {
            ConnectionStatus = connectionStatus;
            Server = server;
        }

        public override string ToString()
        {
            return string.Format("Status połączenia: {0}, Serwer: {1}",
                ConnectionStatus, Server);
        }
    }
}
