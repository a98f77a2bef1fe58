/*
 * Holds a login status and an optional message, both fixed at construction, which ToString formats
 * as one Polish-language line.
 */
namespace PhotoPresentation.Comms.Transport
{
    public class LoginInfo
    {
        public LoginStatus LoginStatus { get; private set; }
        public string Message { get; private set; }

        /// <summary>
        /// Message defaults to null, and ToString prints null as empty text.
        /// </summary>
        public LoginInfo(LoginStatus loginStatus, string message = null)
        {
            Message = message;
            LoginStatus = loginStatus;
        }

        public override string ToString()
        {
            return string.Format("Status logowania: {0}, Komunikat: {1}", LoginStatus, Message);
        }
    }
}
