/*
 * Paged photo session search filter, field for field like DisplayPhotoSession. Unset filters stay
 * null, and DeviceIds starts as an empty list.
 */
using Common.Models.List;

namespace Common.Models.Photo
{
    [Serializable]
    public class SearchPhotoSession : SearchBaseRequest
    {
        public int? Number { get; set; }
        public DateTime? Date { get; set; }
        public int? MinutesFrom { get; set; }
        public int? MinutesTo { get; set; }
        public PhotoSize PhotoSize { get; set; }
        public IList<int> DeviceIds { get; set; } = new List<int>();
    }
}
