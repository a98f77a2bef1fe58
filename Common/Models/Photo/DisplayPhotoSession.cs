/*
 * Paged filter for displaying photo sessions, with the same fields as SearchPhotoSession. Optional
 * filters are nullable, and DeviceIds starts as an empty list rather than null.
 */
using Common.Models.List;

namespace Common.Models.Photo
{
    [Serializable]
    public class DisplayPhotoSession : SearchBaseRequest
    {
        public int? Number { get; set; }
        public DateTime? Date { get; set; }
        public int? MinutesFrom { get; set; }
        public int? MinutesTo { get; set; }
        public PhotoSize PhotoSize { get; set; }
        public IList<int> DeviceIds { get; set; } = new List<int>();
    }
}
