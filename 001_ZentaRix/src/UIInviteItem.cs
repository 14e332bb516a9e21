/*
 * Renders one online friend as a row of the wedding invite list and lets the player invite that
 * friend. The list view gives each row an index (mIndex). OnInitItem fetches the online friend
 * list again and fills the name, level, job, camp icon and head icon from the entry at that index,
 * keeping the entry as mCurFriendData. SetSelect swaps the select marker and background sprite,
 * and OnClickInvite sends the stored friend's char_id with MarryManager's mCoupleDungeonId.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FenteDex;

class UIInviteItem : UIListItem
{
    /// <summary>
    /// Background sprite names for the unselected and selected states.
    /// </summary>
    const string WEIXUAN = "weixuanzhong";
    const string XUAN = "xuanzhong";

    UILabel mPlayerName;

    UILabel mPlayerJob;

    UILabel mPlayerLv;

    /// <summary>
    /// Created with the row, given its sprite and texture in Awake, and cleared in OnDestroy.
    /// </summary>
    HeadIconBase mHeadIcon = new HeadIconBase();

    GameObject mSelect;

    UISprite mCamp;

    UISprite mBg;

    List<FriendDate> mlist;

    FriendDate mCurFriendData;

    void Awake()
    {
        UISlicedSprite head = ObjectCommon.GetChildUISlicedSprite(this.gameObject, "head/ss");
        UITexture headtex = ObjectCommon.GetChildUITexture(this.gameObject, "head/head_tex");

        if (mHeadIcon != null)
        {
            mHeadIcon.SetIcon(head, headtex);
        }

        mPlayerName = ObjectCommon.GetChildUILabel(this.gameObject, "l1");

        mPlayerJob = ObjectCommon.GetChildUILabel(this.gameObject, "l3");

        mPlayerLv = ObjectCommon.GetChildUILabel(this.gameObject, "l4");

        mSelect = ObjectCommon.GetChild(this.gameObject, "select");

        if (null != mSelect)
        {
            mSelect.SetActive(false);
        }

        mCamp = ObjectCommon.GetChildUISprite(this.gameObject, "Img1");

        mBg = ObjectCommon.GetChildUISprite(this.gameObject, "bg1");

        if (mBg != null)
        {
            mBg.spriteName = WEIXUAN;
        }

        UIButton inviteBtn = ObjectCommon.GetChildUIButton(this.gameObject, "btn1");
        if (null != inviteBtn)
        {
            EventDelegate.Set(inviteBtn.onClick, OnClickInvite);
        }
    }

    void OnDestroy()
    {
        if (mHeadIcon != null)
        {
            mHeadIcon.Clear();
        }

        mHeadIcon = null;

        mPlayerName = null;

        mPlayerJob = null;

        mPlayerLv = null;

        mSelect = null;

        mCamp = null;

        mBg = null;

        mlist = null;

        mCurFriendData = null;
    }

    public override void SetSelect(bool state)
    {
        // If the row has no "select" child, the background sprite is not switched either.
        if (mSelect != null)
        {
            if (state)
            {
                mSelect.SetActive(true);

                if (mBg != null)
                {
                    mBg.spriteName = XUAN;
                }
            }
            else
            {
                mSelect.SetActive(false);

                if (mBg != null)
                {
                    mBg.spriteName = WEIXUAN;
                }
            }
        }
    }
     
    public override void OnInitItem()
    {
        mlist = FriendManager.GetInstance().GetOnlineFriendList();

        if (mlist == null)
        {
            return;
        }

        // An out-of-range index leaves the row's labels and mCurFriendData unchanged, so an invite
        // from such a row uses whichever friend it held before.
        if (mIndex > -1 && mIndex < mlist.Count)
        {
            mCurFriendData = mlist[mIndex];

            if (mCurFriendData == null || mCurFriendData.char_base == null)
            {
                return;
            }

            if (mHeadIcon != null)
            {
                // Gender, job and head_icon together select the portrait.
                mHeadIcon.SetIconData(mCurFriendData.char_base.char_gender, mCurFriendData.char_base.char_job, mCurFriendData.char_base.head_icon);
            }

            if (null != mPlayerLv)
            {
                mPlayerLv.text = "Lv." + mCurFriendData.char_base.char_level.ToString();
            }

            if (null != mPlayerName)
            {
                mPlayerName.text = mCurFriendData.char_base.char_name;
            }

            if (mPlayerJob != null)
            {
                // The job value is narrowed to a byte for GetRoleName.
                mPlayerJob.text = CreatePlayerManager.GetInstance().GetRoleName((byte)mCurFriendData.char_base.char_job);
            }

            // Only camps 1 to 3 show an icon; for example, camp 2 becomes sprite "zhenying2". Any
            // other value leaves mCamp as it was.
            if (null != mCamp && mCurFriendData.char_base != null && mCurFriendData.char_base.char_camp >= 1 && mCurFriendData.char_base.char_camp <= 3)
            {
                mCamp.gameObject.SetActive(true);

                string campIcon = string.Format("zhenying{0}", mCurFriendData.char_base.char_camp);

                mCamp.spriteName = campIcon;
            }
        }
    }

    void OnClickInvite()
    {
        if (mCurFriendData == null || mCurFriendData.char_base == null)
        {
            return;
        }

        // Does nothing until OnInitItem has stored a friend that has char_base.
        T3MsgHandle.MsgDungeon.SendRequireFriendWeddingDungeonRequest(mCurFriendData.char_base.char_id, MarryManager.GetInstance().mCoupleDungeonId);
    }
}
