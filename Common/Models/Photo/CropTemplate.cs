/*
 * A named crop area with position, size and a MinPercent that defaults to 0.5, keyed by Name.
 */
namespace Common.Models.Photo
{
    public class CropTemplate : ResponseData
    {
        public double MinPercent { get; set; } = 0.5;
        public string Name { get; set; }
        public double Width { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Height { get; set; }
        /// <summary>
        /// Width over Height, so 300 by 200 gives 1.5. A Height of 0 gives Infinity, or NaN when
        /// Width is also 0.
        /// </summary>
        public double AspectRatio => Width / Height;
        public override string Key => Name;
    }
}
