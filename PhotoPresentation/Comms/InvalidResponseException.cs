/*
 * Exception that PhotoClient throws when a reply's frames are missing or cannot be read.
 */
using System;

namespace PhotoPresentation.Comms
{
    public class InvalidResponseException : Exception
    {
        public InvalidResponseException(string msg) : base(msg)
        {
        }
    }
}
