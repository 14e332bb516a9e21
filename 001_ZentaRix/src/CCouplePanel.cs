/*
 * Shows a married couple's details: the marriage date, both partners' names, a title built from a
 * title sheet, and a cost item slot, all read from the MarryManager singleton. Awake finds the
 * child widgets, blanks their text and attaches the item component. Init runs on every show, so
 * the panel reflects the manager's state at that moment rather than a cached copy. Clicking the
 * item slot opens that item's tooltip.
 */
using UnityEngine;
using FenteDex;
using T3Sheets;
using System;
using Common;

public class CCouplePanel : TempPanelBase
{
    ExUIRichLabel mCoupleTitle;
    UIGameItemEx2 mCoupleItem;
    ExUIRichLabel mCoupleTime;
    UILabel mboyName;
    UILabel mgrilName;

    /// <summary>
    /// Children are found by fixed path. Missing children leave their fields null, and every later
    /// use checks for that. Blanking the text here keeps prefab placeholder text from showing
    /// before Init fills the labels.
    /// </summary>
    void Awake()
    {
        mCoupleTitle = ObjectCommon.GetChildRichLabel(gameObject, "rl1");
        if (null != mCoupleTitle)
        {
            mCoupleTitle.text = string.Empty;
        }

        GameObject coupleItem = ObjectCommon.GetChild(gameObject, "it0");
        if (null != coupleItem)
        {
            // The item component is added at runtime, so the child needs none in the prefab. The
            // click handler is wired once here rather than on each show.
            mCoupleItem = coupleItem.AddComponent<UIGameItemEx2>();
            if (null != mCoupleItem)
            {
                mCoupleItem.SetOnClicked(OnItemClick);
            }
        }

        mCoupleTime = ObjectCommon.GetChildRichLabel(gameObject, "rl2");
        if (null != mCoupleTime)
        {
            mCoupleTime.text = string.Empty;
        }

        mboyName = ObjectCommon.GetChildUILabel(gameObject, "label/boy_name");
        if (null != mboyName)
        {
            mboyName.text = string.Empty;
        }

         mgrilName = ObjectCommon.GetChildUILabel(gameObject, "label/girl_name");
        if (null != mgrilName)
        {
            mgrilName.text = string.Empty;
        }
    }

    public override void OnShow(object showParam = null)
    {
        Init();
    }

    public override void OnClose()
    {

    }

    public override void OnRemove()
    {
        // Only the references are dropped. Nothing here unhooks the item click handler set in
        // Awake.
        mCoupleTitle = null;
        mCoupleItem = null;
        mCoupleTime = null;
        mboyName = null;
        mgrilName = null;
    }

    void Init()
    {
        if (null != mCoupleTime)
        {
            string createTimeStr = string.Empty;
            // Only the date part is formatted. If formatting fails, the label keeps its previous
            // text, which is blank on the first show.
            bool isSucceed = ClientRTextSupport.GetLocalTimeRTextEx(Singleton<MarryManager>.GetInstance().MarriageTime, ClientRTextSupport.TDateTimeType.enDate, ref createTimeStr);
            if (isSucceed)
            {
                mCoupleTime.text = createTimeStr;
            }
        }

        // A null partner list returns at once, so the names, the title and the cost item are all
        // left as they were.
        if (null == Singleton<MarryManager>.GetInstance().mPaterInfoList)
        {
            return;
        }

        //双方名称
        for (int i = 0; i < Singleton<MarryManager>.GetInstance().mPaterInfoList.Count; ++i)
        {
            if (null == Singleton<MarryManager>.GetInstance().mPaterInfoList[i])
            {
                continue;
            }
            // Any entry not tagged as the wife is written to the boy label. If there are several
            // such entries, the last one wins.
            if (Singleton<MarryManager>.GetInstance().mPaterInfoList[i].role_type == ZentaRix.PBRelationRoleType.enMarryWife)
            {
                if (null != mgrilName)
                {
                    mgrilName.text = Singleton<MarryManager>.GetInstance().mPaterInfoList[i].member_name;
                }
            }
            else
            {
                if (null != mboyName)
                {
                    mboyName.text = Singleton<MarryManager>.GetInstance().mPaterInfoList[i].member_name;
                }
            }
        }

        //称谓
        if (null != mCoupleTitle)
        {
            UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (null == user)
            {
                // This early return also skips the cost item setup below, not just the title.
                return;
            }
            string titleKey = Singleton<MarryManager>.GetInstance().GetMarryTitleItem();
            T3Sheets.TitleSheet titleSheet = Singleton<SheetManager>.GetInstance().GetSheetByName(titleKey) as T3Sheets.TitleSheet;
            if (null != titleSheet && null != titleSheet.GetTitleInfo())
            {
                string title = titleSheet.GetTitleInfo().TitleStyle;
                // The first name that differs from the current user's short name replaces every
                // "$0". Example: the user is the boy and the girl's label differs, so the title
                // gets her name; the boy check then finds no "$0" left. A title without "$0" is
                // shown unchanged.
                if (title.Contains("$0"))
                {
                    if(null != mgrilName && !mgrilName.text.Equals(user.GetShortName()))
                    {
                        title = title.Replace("$0", mgrilName.text);
                    }
                    if (null != mboyName && !mboyName.text.Equals(user.GetShortName()))
                    {
                        title = title.Replace("$0", mboyName.text);
                    }
                }
                mCoupleTitle.text = title;
            }
        }

        if (null != mCoupleItem)
        {
            string itemKey = Singleton<MarryManager>.GetInstance().GetMarryCostItem();
            // The sheet is passed to the slot even if the lookup returned null.
            ItemSheet itemSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(itemKey);
            mCoupleItem.SetSheet(itemSheet, false);
        }
    }

    void OnItemClick(UIGameItemEx2 obj)
    {
        if (null == obj)
        {
            return;
        }
        // The tooltip uses the sheet the slot holds now, which Init sets on each show.
        ItemSheet itemSheet = obj.GetSheet();
        if (null != itemSheet)
        {
            Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(itemSheet, ShowTipsType.STT_ItemSheet);
        }
    }
}
