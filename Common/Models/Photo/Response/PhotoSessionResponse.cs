/*
 * Returns only a photo session Id, which is also its text Key.
 */
namespace Common.Models.Photo.Response
{
    public class PhotoSessionResponse : ResponseData
    {
        public int Id { get; set; }
        public override string Key => Id.ToString();
    }
}
