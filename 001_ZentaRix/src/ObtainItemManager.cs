using System.Collections.Generic;

/// <summary>
/// Where an item can be got: the item sheet's OriginPlace ("a;b;c") split into places, for the
/// obtain list of the item tooltip (ObtainItem rows) and the equipment guide.
/// </summary>
public class ObtainItemManager : FenteDex.Singleton<ObtainItemManager>
{
    private List<string> mOriginPlaceList = new List<string>();

    /// <summary>Replaces the places with those of originPlace; empty entries are dropped.</summary>
    public void SetOriginPlace(string originPlace)
    {
        mOriginPlaceList.Clear();
        if (string.IsNullOrEmpty(originPlace))
        {
            return;
        }
        string[] places = originPlace.Split(';');
        for (int i = 0; i < places.Length; ++i)
        {
            string place = places[i].Trim();
            if (place.Length > 0)
            {
                mOriginPlaceList.Add(place);
            }
        }
    }

    public List<string> GetOriginPlaceList()
    {
        return mOriginPlaceList;
    }
}
