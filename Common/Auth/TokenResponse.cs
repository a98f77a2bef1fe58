/*
 * Response data returned after a sign-in, with the token plus person and cash fields, and ordered
 * by its key.
 */
using Common.Models;
using System;


namespace Common.Auth
{
    [Serializable]
    public class TokenResponse : ResponseData, IComparable<TokenResponse>
    {
        public bool IsSuccess { get; set; }
        public string Message { get; set; }
        public string Token { get; set; }
        public int PersonId { get; set; }
        public int CashId { get; set; }
        public long RemoteCashId { get; set; }
        public string Firstname { get; set; }
        public string Lastname { get; set; }
        public string Username { get; set; }
        public string CashName { get; set; }
        public int CashNumber { get; set; }

        /// <summary>
        /// Only IsSuccess, Token and Message form the key, so responses that differ only in other
        /// fields share one key.
        /// </summary>
        public override string Key => $"Token-{IsSuccess}-{Token}-{Message}";

        /// <summary>
        /// Compares keys ordinally; other must not be null, because its Key is read directly.
        /// </summary>
        public int CompareTo(TokenResponse other)
        {
            return string.Compare(Key, other.Key, StringComparison.Ordinal);
        }
    }
}
