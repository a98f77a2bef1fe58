/*
 * Asks for a preview of one photo for a product, with a crop rectangle.
 */
using System;

namespace Common.Models;

[Serializable]
public class PreviewPhotoRequest
{
    public long PhotoId { get; set; }
    public int ProductId { get; set; }
    public CropSettingRequest Crop { get; set; }
}
