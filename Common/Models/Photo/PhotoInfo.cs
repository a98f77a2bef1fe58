/*
 * Describes a stored photo by Id, date, checksum and a Chunks count.
 */
using System.ComponentModel.DataAnnotations;

namespace Common.Models.Photo
{
    [Serializable]
    public class PhotoInfo
    {
        /// <summary>
        /// PhotoId
        /// </summary>
        public int Id { get; set; }
        public DateTime Date { get; set; }
        public string CheckSum { get; set; }
        public int Chunks { get; set; }
    }
}
