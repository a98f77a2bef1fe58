/*
 * Signals that a photo session needs refreshing, with the session id as key and an update status.
 */
using System;
using Common.Models;

namespace Common;

public class NewPhotoSessionsChanged : ResponseData, IComparable<NewPhotoSessionsChanged>
{
    public NewPhotoSessionsChanged(long photoSessionId, UpdateStreamStatus status)
    {
        PhotoSessionId = photoSessionId;
        Status = status;
    }
    public override string Key => $"{PhotoSessionId}";
    public long PhotoSessionId { get; set; }
    public UpdateStreamStatus Status { get; set; }

    /// <summary>
    /// Compares ids numerically, unlike the inherited ordinal Key order in which "10" precedes "9".
    /// </summary>
    public int CompareTo(NewPhotoSessionsChanged other)
    {
        return PhotoSessionId.CompareTo(other.PhotoSessionId);
    }

    public override string ToString()
    {
        return $"Wymagane odświeżenie zdjęć Id:{PhotoSessionId}, Status: {Status}.";
    }
}
