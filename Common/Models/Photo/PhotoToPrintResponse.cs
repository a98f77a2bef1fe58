/*
 * Returns a photo's bytes with a HotFolderDirectory path, keyed by Id as text.
 */
namespace Common.Models.Photo
{
    public class PhotoToPrintResponse : ResponseData
    {
        public override string Key => Id.ToString();
        public long Id { get; set; }
        public byte[] Data { get; set; }
        public string HotFolderDirectory { get; set; }
    }
}
