/*
 * Carries the bytes of one chunk of a photo within a session, together with its Index and Chunk
 * numbers, a CheckSum, a Format and a LastChunk flag.
 */
using System.ComponentModel.DataAnnotations;

namespace Common.Models.Photo
{
    [Serializable]
    public class PhotoChunkRequest
    {
        public int SessionId { get; set; }
        public int Index { get; set; }
        public bool LastChunk { get; set; }
        public byte[] Data { get; set; }
        public string CheckSum { get; set; }
        public string Format { get; set; }
        public int Chunk { get; set; }
    }
}
