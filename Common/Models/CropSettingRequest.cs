/*
 * Crop rectangle given as position X, Y and size Width, Height, all as doubles.
 */
namespace Common.Models
{
    public class CropSettingRequest
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
    }
}
