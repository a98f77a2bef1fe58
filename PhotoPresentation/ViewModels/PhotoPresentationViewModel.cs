/*
 * A flat display model for one photo session and its first photo; MainViewModel fills every
 * property except CropTemplate.
 */
using Common.Models.Photo;
using System;

namespace PhotoPresentation.ViewModels
{
  public class PhotoPresentationViewModel: ViewModelBase
  {
    public int Number { get; set; }
    public int Id { get; set; }
    public DateTime? CreatedAt { get; set; }
    public DateTime TimeStamp { get; set; }
    public Int64 PhotoId { get; set; }
    public int Index { get; set; }
    /// <summary>
    /// Image bytes as returned by the session listing.
    /// </summary>
    public byte[] Data { get; set; }
    public int OryginalWidth { get; set; }
    public int OryginalHeight { get; set; }
    public CropTemplate? CropTemplate { get; set; }
    public int PhotoDeviceId { get; set; } 
  }
}
