/*
 * Keeps a fixed set of client-side places and reports which of them contain a given position on a
 * map. The constructor fills the list once. GetInPlaceID then walks that list, asks each place
 * whether the position lies inside it, and collects the matching IDs through a shared sorted-list
 * helper.
 */
using System.Collections.Generic;

public class CClientPlaceManager : FenteDex.Singleton<CClientPlaceManager>
{
    List<CClientPlace> mPlaceList;

    public CClientPlaceManager()
    {
        List<CClientPlace> tmpPlaceList = new List<CClientPlace>();
        tmpPlaceList.Add(new CClientPlace(1, 9, new UnityEngine.Vector3(92f, 0f, 57f), 12f));
        mPlaceList = tmpPlaceList;
    }

    public List<int> GetInPlaceID(ushort mapID, UnityEngine.Vector3 vec3Pos, bool needY = false)
    {
        if (null == mPlaceList)
        {
            return null;
        }

        // Starts null and is passed to the helper by ref, so the helper's list becomes the result;
        // callers must be ready for null.
        List<int> retPlaceIDList = null; 
        for (int i = 0; i < mPlaceList.Count; ++i)
        {
            CClientPlace tmpPlace = mPlaceList[i];
            if (null == tmpPlace)
            {
                continue;
            }

            // needY is passed through unchanged, so each place decides how height counts.
            if (tmpPlace.IsInPlace(mapID, vec3Pos, needY))
            {
                ComonAlgorithm.AddToSortList(ref retPlaceIDList, tmpPlace.GetID());
            }
        }

        return retPlaceIDList;
    }
}
