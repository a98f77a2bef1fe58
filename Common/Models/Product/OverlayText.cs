/*
 * One text laid over a product at integer X and Y, with a font size and an OverlayTextType.
 */
namespace Common.Models.Product
{
    public class OverlayText
    {
        public OverlayTextType OverlayTextType { get; set; }
        public string Text { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public double FontSize { get; set; }
    }
}
