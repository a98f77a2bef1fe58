/*
 * A print area as float X, Y, Width and Height.
 */
namespace Common.Models.Product
{
    public class PrintSettings
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }
}
