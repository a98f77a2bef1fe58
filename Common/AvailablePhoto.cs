/*
 * Holds one photo as raw bytes with its index, creation time, device and original pixel size;
 * Ratio defaults to 1.
 */
using System;
using System.Text.Json.Serialization;

namespace Common;

public class AvailablePhoto
{
    public long Id { get; set; }
    public int Index { get; set; }
    public DateTime CreatedAt { get; set; }
    public byte[] Data { get; set; }
    public double Ratio { get; set; } = 1;
    public int OryginalWidth { get; set; }
    public int OryginalHeight { get; set; }

    public int DeviceId { get; set; }
}
