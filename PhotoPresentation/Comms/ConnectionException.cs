/*
 * Exception that PhotoClient throws when the server gives no reply within its timeout.
 */
using System;

namespace PhotoPresentation.Comms
{
    public class ConnectionException : Exception
    {
        public ConnectionException(string msg) : base(msg)
        {
        }
    }
}
