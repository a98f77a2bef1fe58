/*
 * User and AuthDevice are the identities stored in a token's user claim. UserToken and DeviceToken
 * are the shapes a decoded token body is read into, and all four are plain property bags.
 */
using System;
using System.Collections.Generic;

namespace Common.Auth
{
    [Serializable]
    public class User
    {
        public string Username { get; set; }
        public int UserId { get; set; } //ID usera w maszynie lokalnej
        public int CashId { get; set; } //Id Kasy, aparatu itp. w maszynie lokalnej
        public int PersonId { get; set; } //ID Personelu w maszynie lokalnej
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public DeviceType DeviceType { get; set; }
        public IList<string> Subriptions { get; set; }
        public string CashName { get; set; }
        public int CashNumber { get; set; } //Aktualny numer kasy 
    }

    [Serializable]
    public class AuthDevice
    {
        public string Username { get; set; }
        public int DeviceId { get; set; }
        public string Number { get; set; }
        public int UserId { get; set; } //ID właściciela
        public string Name { get; set; }
        public DeviceType DeviceType { get; set; }
        public IList<string> Subriptions { get; set; }
    }

    /// <summary>
    /// These properties must keep the names exp and user, matching the claims TokenManager writes,
    /// or they stay unset after decoding.
    /// </summary>
    public class UserToken
    {
        /// <summary>
        /// Expiry in Unix seconds, as set by TokenManager from the requested minutes.
        /// </summary>
        public long exp { get; set; }
        public User user { get; set; }
    }

    public class DeviceToken
    {
        public long exp { get; set; }
        public AuthDevice user { get; set; }
    }
}
