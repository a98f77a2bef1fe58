/*
 * Response data returned when a device signs in, carrying the token and the fields that identify
 * the device.
 */
using Common.Models;
using System;

namespace Common.Auth
{
    [Serializable]
    public class TokenAparatResponse : ResponseData
    {
        public bool IsSuccess { get; set; }
        public string Message { get; set; }
        public string Token { get; set; }
        public int DeviceId { get; set; }
        public string Fullname { get; set; }
        public string Username { get; set; }
        public string Number { get; set; }

        /// <summary>
        /// Only IsSuccess, Token and Message form the key, e.g. true, "abc", "ok" gives
        /// "Token-True-abc-ok".
        /// </summary>
        public override string Key => $"Token-{IsSuccess}-{Token}-{Message}";
    }
}
