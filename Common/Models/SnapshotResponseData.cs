/*
 * Wraps a list of photo sessions as one enumerable payload under the fixed key AvailablePhotoList.
 */
using System.Collections;
using System.Collections.Generic;

namespace Common.Models;

public class SnapshotResponseData : ResponseData, IEnumerable<AvailablePhotoSession>
{
    private IList<AvailablePhotoSession> m_list;

    public SnapshotResponseData(IList<AvailablePhotoSession> list)
    {
        // Null becomes an empty list, so enumeration never fails on null.
        if (list == null)
        {
            m_list = new List<AvailablePhotoSession>();
        }
        else
        {
            // Keeps the caller's list itself, so later changes to it show through.
            m_list = list;
        }
    }
    public override string Key => "AvailablePhotoList";

    public IEnumerator<AvailablePhotoSession> GetEnumerator()
    {
        return m_list.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}
