/*
 * Drives one row of a festival-activity list. On creation it finds its label, background sprite
 * and red-dot child, then starts unselected with the dot hidden. When the list initialises it, the
 * row compares its index with the activity manager's current festival index to choose its
 * highlight. It then resolves that index to server info and the info's sheet to show the tab name.
 * Clicking selects the row in its list view and asks the activity manager to refresh festival
 * content for that index.
 */
using Assets.Scripts.Common;
using ZentaRix;
using Assets.Scripts.Logic;
using ProtoBuf;
using FenteDex;
using T3MsgHandle;
using T3Sheets;
using UnityEngine;


public class CFestActivityItem : UIListItem
{

    private const string WEIXUAN = "di47";
    private const string XUAN = "di3";

    UILabel mTitleLabel;
    UISprite mSelectSprite;


    GameObject mRedDot;


    void Awake()
    {
        mTitleLabel = ObjectCommon.GetChildUILabel(gameObject, "name");
        mSelectSprite = ObjectCommon.GetChildUISprite(gameObject, "bg");
        mRedDot = ObjectCommon.GetChild(gameObject, "cue", false);
        SetRedDot(false);
        SetSelect(false);
    }


    void OnDestroy()
    {
        mTitleLabel = null;
        mSelectSprite = null;
        mRedDot = null;
    }

    public override void OnInitItem()
    {
        // A missing label or a negative index means the row is not bound, so nothing is changed.
        if (mTitleLabel == null || mIndex < 0)
        {
            return;
        }

        // The highlight is set before the data lookups, so it is still correct when the info or
        // sheet cannot be found and the title is left unchanged.
        if (mIndex == Singleton<ActivityManager>.GetInstance().m_FestActivityIndex)
            SetSelect(true);
        else
            SetSelect(false);

        PBFestActivityInfo info = Singleton<ActivityManager>.GetInstance().GetFestInfoByIndex(mIndex);
        if (info == null)
        {
            return;
        }

        FestActivitySheet sheet = Singleton<ActivityManager>.GetInstance().GetFestSheetInfoByID((uint)info.sheet_id);
        if (sheet == null)
        {
            return;
        }


        mTitleLabel.text = sheet.NameTab;

    }


    private void OnClick()
    {
        if (mListView != null)
        {
            mListView.SetSelectByIndex(mIndex);
        }
        Singleton<ActivityManager>.GetInstance().FlushFestContent(mIndex);

    }


    public override void SetSelect(bool state)
    {
        base.SetSelect(state);
        if (mSelectSprite != null)
        {
            // A selected row uses XUAN as its background sprite name and an unselected one uses
            // WEIXUAN.
            mSelectSprite.spriteName = state ? XUAN : WEIXUAN;
        }
    }

    private void SetRedDot(bool boo)
    {
        if (mRedDot != null)
        {
            mRedDot.SetActive(boo);
        }
    }

}
