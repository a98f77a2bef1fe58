/*
 * Describes a photo session sent to clients, with its device, photos, status and linked cash
 * desks, keyed by its Id as text.
 */
using System;
using System.Collections.Generic;
using Common.Models;

namespace Common;

public class AvailablePhotoSession : ResponseData, IComparable<AvailablePhotoSession>
{
    public override string Key => $"{Id}";
    public DateTime TimeStamp { get; set; }
    public PhotoSessionStatus Status { get; set; }
    public UpdateStreamStatus UpdateStatus { get; set; }
    public long? LastSelfTransactionId { get; set; }

    public int Id { get; set; }
    public int Number { get; set; }
    public string DeviceNumber { get; set; }
    public int DeviceId { get; set; }
    public string DeviceName { get; set; }
    public DateTime CreatedAt { get; set; }
    public ICollection<AvailablePhoto> Photos { get; set; }
    /// <summary>
    /// Starts empty rather than null.
    /// </summary>
    public IList<long> CashDeskIds { get; set; } = [];

    /// <summary>
    /// Ordinal compare of the Id text, so "10" sorts before "9".
    /// </summary>
    public int CompareTo(AvailablePhotoSession other)
    {
        return string.Compare(Key, other.Key, StringComparison.Ordinal);
    }

    public override string ToString()
    {
        // hh gives the 12-hour hour without an AM/PM marker.
        return
            $"Zdjęcie: Id: {Id}, Czas:{TimeStamp:hh:mm:ss.fff}";
    }
}
