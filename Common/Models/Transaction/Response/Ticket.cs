/*
 * A ticket reached by number and PIN through FullUrl or Url.
 */
namespace Common.Models.Transaction.Response
{
    /// <summary>
    /// Mobile phone ticket
    /// </summary>
    public class Ticket: ResponseData
    {
        /// <summary>
        /// Joins Id and Number with a dash: Id 15 and Number "A7" give "15-A7", and a null Number
        /// gives "15-".
        /// </summary>
        public override string Key => $"{Id}-{Number}";
        public long Id { get; set; }
        public string Pin { get; set; }
        public string Number { get; set; }
        public string FullUrl { get; set; }
        public string Url { get; set; }
    }
}
