/*
 * Groups a transaction's Id, number and date with its photos, each given by Id, date and Path.
 * Photos has no initialiser and can be null.
 */
namespace Common.Models.Photo
{
    public class TransactionDataToSend
    {
        public int Id { get; set; }
        public int Number { get; set; }
        public DateTime Date { get; set; }
        public ICollection<TransactionPhoto> Photos { get; set; }
    }

    public class TransactionPhoto
    {
        public int Id { get; set; }
        public DateTime Date { get; set; }
        public string Path { get; set; }
    }
}
