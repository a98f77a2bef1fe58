/*
 * Returns the record of a created terminal, its Tid, Mid and creation time, keyed by Id as text.
 */
namespace Common.Models.CardTerminal
{
    public class CardTerminalCreatedResponse : ResponseData
    {
        public override string Key => Id.ToString();
        public long Id { get; set; }
        public string Tid { get; set; }
        public string Mid { get; set; }
        public DateTime CreatedAt { get; set; }
    }
}
