/*
 * Lists the applicants waiting to join the player's own team and lets the viewer accept or refuse
 * each one, or open a player menu from the head icon. CExaminTeamPanel reads GetMyCrops and shows
 * a tip instead of the list when there are no applicants. Otherwise it stores the applicant list
 * in the static mApplicantsList and then adds one UITeamExaminNode per applicant. Each node reads
 * that static list by its own mIndex in OnInitItem, so the list must be assigned before the items
 * are added. The panel redraws on GETeamApplyListRefresh between OnShow and OnClose.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Common;
using T3UE;
using T3MsgHandle;
using ZentaRix;
using FenteDex;
using T3StringManager;
using Tsanl;

public class CExaminTeamPanel : TempPanelBase
{
    private GameObject mTips;
    private UIListView mExaminList;
    /// <summary>
    /// Records whether OnApplyListInfo is registered, so it is added and removed at most once each.
    /// </summary>
    private bool mEveListen = false;

    void Awake()
    {
        mTips = ObjectCommon.GetChild(gameObject, "tip1", false);
        mExaminList = ObjectCommon.GetChildUIListView(gameObject, "listview/ListView");
    }

    public override void OnShow(object showParam = null)
    {
        // Draws from the current data first, then subscribes for later refreshes.
        FlushUI();
        SetEventListen(true);
    }

    public override void OnRemove()
    {
        mTips = null;
        mExaminList = null;  
    }

    public override void OnClose()
    {
        SetEventListen(false);
    }

    private void SetEventListen(bool bListen)
    {
        if (bListen == mEveListen)
        {
            return;
        }

        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GETeamApplyListRefresh, this.OnApplyListInfo);
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GETeamApplyListRefresh, this.OnApplyListInfo);
        }

        mEveListen = bListen;
    }

    private void FlushUI()
    {
        PBCropsInfo crop = Singleton<TeamManager>.GetInstance().GetMyCrops();
        // No own team, a null applicant list or an empty one all lead to the same result: the tip
        // is shown and the list view is emptied.
        if (crop == null || crop.applicants == null || crop.applicants.Count == 0)
        {
            if (null != mTips)
            {
                mTips.SetActive(true);
            }

            if (null != mExaminList)
            {
                mExaminList.Clear();
            }

            return;
        }
        else
        {
            if (null != mTips)
            {
                mTips.SetActive(false);
            }
        }

        if (null == mExaminList)
        {
            return;
        }

        //刷新审核列表
        if (crop.applicants != null)
        {
            // Assigned before AddItem so that each new item reads the current applicants in
            // OnInitItem.
            mApplicantsList = crop.applicants;

            mExaminList.Clear();
            // Adds one item per applicant; for example, three applicants give items at indexes 0,
            // 1 and 2.
            mExaminList.AddItem<UITeamExaminNode>(crop.applicants.Count);
        }
    }

    private void OnApplyListInfo(ClientEvent eve)
    {
        FlushUI();
    }

    /// <summary>
    /// Shared between the panel and its list items, and it stays set to the last list after the
    /// panel closes.
    /// </summary>
    public static List<PBCropApplicantInfo> mApplicantsList = null;
}

public class UITeamExaminNode : UIListItem
{
    private UILabel mVocationLabel;
    private UILabel mPowerLabel;
    private ExUIRichLabel mNameLabel;
    private UISprite mCampSprite;
    private UILabel mLevelLabel;
    private UISlicedSprite mBg;

    private HeadIconBase mHeadIcon = new HeadIconBase();

    /// <summary>
    /// mDataList is the static list as read at the last init, and mData is this row's applicant.
    /// The accept, refuse and head clicks all act on mData.
    /// </summary>
    private List<PBCropApplicantInfo> mDataList;
    private PBCropApplicantInfo mData;

    void Awake()
    {
        mBg = ObjectCommon.GetChildUISlicedSprite(gameObject, "ss1n");
     
        UIButton acceptBtn = ObjectCommon.GetChildUIButton(gameObject, "b_accept");
        if (acceptBtn != null)
        {
            // EventDelegate.Add appends to onClick rather than replacing its delegates, unlike the
            // Set used for the head button.
            EventDelegate.Add(acceptBtn.onClick, OnBtnAcceptClicked);
        }
        
        UIButton denyBtn = ObjectCommon.GetChildUIButton(gameObject, "b_refuse");
        if (denyBtn != null)
        {
            EventDelegate.Add(denyBtn.onClick, OnBtnDenyClicked);
        }

        // Labels start blank until OnInitItem fills them.
        mVocationLabel = ObjectCommon.GetChildUILabel(gameObject, "l4");
        if (mVocationLabel != null)
        {
            mVocationLabel.text = string.Empty;
        }

        mPowerLabel = ObjectCommon.GetChildUILabel(gameObject, "l6");
        if (mPowerLabel != null)
        {
            mPowerLabel.text = string.Empty;
        }

        mNameLabel = ObjectCommon.GetChildExUIRichLabel(gameObject, "l1");
        if (mNameLabel != null)
        {
            mNameLabel.text = string.Empty;
        }

        mCampSprite = ObjectCommon.GetChildUISprite(gameObject, "camp");
        mLevelLabel = ObjectCommon.GetChildUILabel(gameObject, "head/l");
        if (mLevelLabel != null)
        {
            mLevelLabel.text = string.Empty;
        }

        UISprite iconBgSpr = ObjectCommon.GetChildUISlicedSprite(gameObject, "head/ss3");
        UITexture iconTex = ObjectCommon.GetChildUITexture(gameObject, "head/head_tex");
        if (mHeadIcon != null)
        {
            // The head icon draws into the background sprite and texture found just above.
            mHeadIcon.SetIcon(iconBgSpr, iconTex);
        }

        UIButton headBtn = ObjectCommon.GetChildUIButton(gameObject, "btn_head");
        if (headBtn != null)
        {
            EventDelegate.Set(headBtn.onClick, this.OnHeadClick);
        }
    }

    private void OnHeadClick()
    {
        if (mData == null)
        {
            return;
        }

        // The manager's shared OtherCharInfo object is reused, so Clear runs first to drop an
        // earlier player's values before these fields are filled.
        OtherCharInfo otherInfo = Singleton<OtherCharManager>.GetInstance().GetOtherCharInfo();
        otherInfo.Clear();

        otherInfo.playerId = mData.char_id;
        otherInfo.name = mData.char_name; //玩家名称
        otherInfo.teamid = 0; // 队伍id，为0表示无队伍
        otherInfo.camp = (int)mData.camp_id; //阵营id 0不限 1大汉 2匈奴
        otherInfo.role = (ERole)mData.char_role; //职业id
        otherInfo.sex = (ESex)mData.char_gender; //性别

        otherInfo.level = mData.char_level; //等级
        otherInfo.headName = mData.head_icon; //头像key

        Singleton<OtherCharManager>.GetInstance().ShowOtherCharMenuRequest(otherInfo, true);
    }

    public override void OnInitItem()
    {
        // The head icon is cleared before any early return, so a row without data does not keep an
        // old head image.
        if (mHeadIcon != null)
        {
            mHeadIcon.Clear();
        }

        mDataList = CExaminTeamPanel.mApplicantsList;
        if (mDataList == null)
        {
            return;
        }

        // An index outside the list leaves the row undrawn and mData unchanged. A null entry sets
        // mData to null and also stops.
        if (mIndex > -1 && mIndex < mDataList.Count)
        {
            mData = mDataList[mIndex];
            if (mData == null)
            {
                return;
            }
        }
        else
        {
            return;
        }

        // Rows alternate their background by index: even indexes use VeryLightColor2 and odd ones
        // DarkColor, so index 0 is light and index 1 dark.
        ClientCommon.SetBgColorByType(mBg, mIndex % 2 == 0 ? Common.ItemBgColorType.VeryLightColor2 : Common.ItemBgColorType.DarkColor);

        if (mHeadIcon != null)
        {
            mHeadIcon.SetIconData((int)mData.char_gender, (int)mData.char_role, mData.head_icon);
        }

        if (mVocationLabel != null)
        {
            // The string key from GetRoleName looks up the displayed profession text.
            mVocationLabel.text = StringManagerParser.instance().GetStaticStringVal(GetRoleName((ERole)mData.char_role));
        }            

        if (mPowerLabel != null)
        {
            // battle_score is formatted into the TeamMemberPower template.
            mPowerLabel.text = string.Format(StringManagerParser.instance().GetStaticStringVal("TeamMemberPower"), mData.battle_score.ToString());        
        }

        if (mNameLabel != null)
        {
            mNameLabel.text = mData.char_name;
        }

        if (mLevelLabel != null)
        {
            mLevelLabel.text = mData.char_level.ToString();
        }

        // The camp icon shows only for camp_id 1 to 3, with the sprite name "zhenying" plus the
        // id, e.g. camp 2 gives "zhenying2". Any other id hides the icon.
        if (mData.camp_id >= 1 && mData.camp_id <= 3)
        {
            if (mCampSprite != null)
            {
                mCampSprite.gameObject.SetActive(true);
            }
            string campName = string.Format("zhenying{0}", mData.camp_id);
            if (mCampSprite != null)
            {
                mCampSprite.spriteName = campName;
            }
        }
        else
        {
            if (mCampSprite != null)
            {
                mCampSprite.gameObject.SetActive(false);
            }
        }
    }

    private void OnBtnAcceptClicked()
    {
        if (mData != null)
        {
            // Accept and refuse send the same request keyed by role_id and differ only in the
            // flag: true accepts, false refuses.
            MsgTeam.SendJoinCropsRequest(mData.role_id, true);
        }
    }

    private void OnBtnDenyClicked()
    {
        if (mData != null)
        {
            MsgTeam.SendJoinCropsRequest(mData.role_id, false);
        }
    }

    public void Free()
    {
        Clear();
    }

    /// <summary>
    /// Dropping mData makes the accept, refuse and head clicks do nothing until OnInitItem assigns
    /// a new applicant.
    /// </summary>
    public override void Clear()
    {
        mData = null;
    }

    void OnDestroy()
    {
        if (mHeadIcon != null)
        {
            mHeadIcon.Clear();
            mHeadIcon = null;
        }
    }

    /// <summary>
    /// Maps a role to its string key. Any role not listed, including an unknown value, falls back
    /// to "TianMen".
    /// </summary>
    public static string GetRoleName(ERole role)
    {
        switch (role)
        {
            case ERole.MiaoYin:
                return "MiaoYin";
            case ERole.BaiCao:
                return "BaiCao";
            case ERole.LingYun:
                return "LingYun";
            case ERole.DianCang:
                return "DianCang";
            case ERole.QiXia:
                return "QiXia";
            default:
                return "TianMen";
        }
    }
}
