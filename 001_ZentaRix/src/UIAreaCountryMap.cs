/*
 * Builds the country map window. On Awake it asks MapMarkManager how many country maps exist and
 * adds one CountryMapItem child per map from the prefab paths Window/map1 to Window/mapN. Each
 * item loads its config by the same index, shows the config's name on its label, and on click
 * starts travel to the config's link_event through UIAreaWorldMap.
 */
using UnityEngine;

public class UIAreaCountryMap :MonoBehaviour
{
    void Awake()
    {
        int MapNum=FenteDex.Singleton<MapMarkManager>.GetInstance().GetCountryMapNum();

        string prefabPath="Window/map{0}";
        // Indices run from 1 to MapNum inclusive, so a count of 0 adds no items; for example, i =
        // 2 loads Window/map2 and config 2.
        for(int i=1;i<=MapNum;i++)
        {
            CountryMapItem item=ObjectCommon.AddChildComponent<CountryMapItem>(gameObject,string.Format(prefabPath,i.ToString()));
            if(item!=null)
            {
                item.SetMapIndex(i);
            }
        }

    }
}

public class CountryMapItem : MonoBehaviour
{
    UIButton mGoBtn;
    UILabel mNameLabel;
    CCountryCfg mCfg;
    /// <summary>
    /// Stays -1 until SetMapIndex runs, and FlushData looks up the config with this value.
    /// </summary>
    int mIndex=-1;

    void Awake()
    {
        mGoBtn=gameObject.GetComponent<UIButton>();
        if(mGoBtn!=null)
        {
            EventDelegate.Set(mGoBtn.onClick,WhereGoClick);
        }

        mNameLabel=ObjectCommon.GetChildUILabel(gameObject,"Label");

    }

    public void SetMapIndex(int index)
    {
        mIndex=index;
        FlushData();
    }

    void FlushData()
    {
        mCfg=FenteDex.Singleton<MapMarkManager>.GetInstance().GetCountryCfg(mIndex);
        if((mNameLabel!=null)&&(mCfg!=null))
        {
            mNameLabel.text=mCfg.m_name;
        }
    }
   
    void WhereGoClick()
    {
        // If no config was found for the index, a click does nothing.
        if(mCfg==null)
            return;

        UIAreaWorldMap.WhereGoStart(mCfg.link_event);
    }
}
