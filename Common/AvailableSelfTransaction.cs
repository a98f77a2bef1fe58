/*
 * Reports one self transaction tied to a photo session, keyed by SelfTransactionId as text, with
 * an update status and timestamps.
 */
using System;
using Common.Models;

namespace Common;

public class AvailableSelfTransaction : ResponseData, IComparable<AvailableSelfTransaction>
{
    public override string Key => $"{SelfTransactionId}";
    public DateTime TimeStamp { get; set; }
    public UpdateStreamStatus UpdateStatus { get; set; }
    public long PhotoSessionId { get; set; }
    public long SelfTransactionId { get; set; }
    public int PhotoSessionNumber { get; set; }
    public int DeviceId { get; set; }
    public DateTime CreatedAt { get; set; }

    /// <summary>
    /// Ordinal compare of the id text, so 100 sorts before 99.
    /// </summary>
    public int CompareTo(AvailableSelfTransaction other)
    {
        return string.Compare(Key, other.Key, StringComparison.Ordinal);
    }

    public override string ToString()
    {
        // The label shows both the transaction id and the session id.
        return
            $"Sesja self: Id: {SelfTransactionId}, SId: {PhotoSessionId}, Czas:{TimeStamp:hh:mm:ss.fff}";
    }
}
