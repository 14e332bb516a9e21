using UnityEngine;
using FenteDex;

/// <summary>
/// A stage row of the dungeon window (CFubenPanel): row mIndex is stage mIndex of
/// CRegionMapManager's current chapter, with its name, best star count (children "star1".."star3")
/// and a lock mark. Clicking an unlocked stage chooses it and opens its details (battle_info_panel,
/// CBattleInfo), whose fight button enters it.
/// </summary>
public class UIRegionItem : UIListItem
{
    private const int StarCount = 3;

    private UILabel mName = null;
    private GameObject mLock = null;
    private GameObject[] mStars = new GameObject[StarCount];

    private void Awake()
    {
        mName = ObjectCommon.GetChildUILabel(gameObject, "name");
        mLock = ObjectCommon.GetChild(gameObject, "lock", false);
        for (int i = 0; i < StarCount; ++i)
        {
            mStars[i] = ObjectCommon.GetChild(gameObject, "star" + (i + 1), false);
        }
        UIButton btn = gameObject.GetComponent<UIButton>();
        if (btn != null)
        {
            EventDelegate.Set(btn.onClick, OnClickRegion);
        }
    }

    private DungeonDetail GetDetail()
    {
        CRegionChapterDetail chapter = CRegionMapManager.GetInstance().GetCurChapter();
        if (chapter == null || chapter.RegionDetailList == null || mIndex < 0 || mIndex >= chapter.RegionDetailList.Count)
        {
            return null;
        }
        return chapter.RegionDetailList[mIndex];
    }

    public override void OnInitItem()
    {
        DungeonDetail detail = GetDetail();
        if (detail == null)
        {
            return;
        }
        if (mName != null)
        {
            mName.text = detail.StaticSheet != null ? detail.StaticSheet.Name : string.Empty;
        }
        if (mLock != null)
        {
            mLock.SetActive(detail.IsLocked());
        }
        int star = detail.GetScoreStar();
        for (int i = 0; i < StarCount; ++i)
        {
            if (mStars[i] != null)
            {
                mStars[i].SetActive(i < star);
            }
        }
    }

    private void OnClickRegion()
    {
        DungeonDetail detail = GetDetail();
        if (detail == null || detail.IsLocked())
        {
            return;
        }
        DungeonManager.GetInstance().mCurSelectDungeonSheetId = detail.mSheetId;
        GameUIManager.instance.ShowWindow("battle_info_panel", true);
    }
}
