/*
 * Fills one row of the pet PvP rank list. Awake finds the rank label and images, the name and
 * battle score labels, the head icon and its tap listener, up to three CPetFormationItem slots
 * under petlist/Pet1 to Pet3, and the challenge button. OnInitItem takes the row's entry from
 * CPetBattleManager.mPetPvPRankInfo at mIndex and picks the rank art. It then fills head, name,
 * battle score and pet slots from either the robot or the player pet list, and hides the challenge
 * button on the player's own row. The stored entry is what the challenge and head tap handlers
 * later act on.
 */
using UnityEngine;
using System.Collections.Generic;
// using ZentaRix = leopard.msg.tmt;  (names no namespace and clashes with the ZentaRix namespace the file means)
using FenteDex;
using Common;
using T3StringManager;

class CPetPvPRankItem : UIListItem
{
    private UILabel mRank;
    private UISprite mRankImg;
    private UISprite mBgImg;
    private NewUIRichLabel mName;
    private UILabel mBattleScore;
    private UIButton mChallengeBtn;

    /// <summary>
    /// Missing Pet objects are skipped, so the list can hold fewer than three slots.
    /// </summary>
    private List<CPetFormationItem> mPetFormationList;
    private UIEventListener mHeadInfoEventListener;

    /// <summary>
    /// Set only when the indexed entry exists; an early return in OnInitItem leaves the earlier
    /// value, which the tap handlers then use.
    /// </summary>
    private ZentaRix.PBPetPvPRankInfo mRankInfo;

    private HeadIconBase mHeadIcon = new HeadIconBase();

    private void Awake()
    {
        mRank = ObjectCommon.GetChildUILabel(this.gameObject, "name");
        if (null != this.mRank)
        {
            this.mRank.text = string.Empty;
        }
        mRankImg = ObjectCommon.GetChildUISprite(this.gameObject, "img");
        mBgImg = ObjectCommon.GetChildUISprite(this.gameObject, "bg");
        this.mName = ObjectCommon.GetChildNewUIRichLabel(this.gameObject, "l1");
        if (null != this.mName)
        {
            this.mName.text = string.Empty;
        }
        mBattleScore = ObjectCommon.GetChildUILabel(this.gameObject, "l2");
        if (null != this.mBattleScore)
        {
            this.mBattleScore.text = string.Empty;
        }

        // 头像
        UISprite sprite = ObjectCommon.GetChildUISlicedSprite(this.gameObject, "player/head");
        UITexture texture = ObjectCommon.GetChildUITexture(this.gameObject, "player/head_tex");
        if (null != this.mHeadIcon)
        {
            mHeadIcon.SetIcon(sprite, texture);
        }
        GameObject headGo = ObjectCommon.GetChild(this.gameObject, "player/head", false);
        if (null != headGo)
        {
            // Taps on the head image reach OnHeadButtonClick through this listener, not through a
            // UIButton.
            this.mHeadInfoEventListener = UIEventListener.Get(headGo);
            if (null != this.mHeadInfoEventListener)
            {
                this.mHeadInfoEventListener.onClick = OnHeadButtonClick;
            }
        }

        // 精灵列表
        this.mPetFormationList = new List<CPetFormationItem>();
        for (int i = 0; i < 3; ++i)
        {
            // Child names count from 1, so loop index 0 finds Pet1.
            GameObject petGo = ObjectCommon.GetChild(this.gameObject, "petlist/Pet" + (i+1), false);
            if (null != petGo)
            {
                CPetFormationItem item = petGo.GetComponent<CPetFormationItem>();
                if (null == item)
                {
                    item = petGo.AddComponent<CPetFormationItem>();
                }
                if (null != item)
                {
                    this.mPetFormationList.Add(item);
                }
            }
        }
        // 挑战按钮
        this.mChallengeBtn = ObjectCommon.GetChildUIButton(this.gameObject, "Btn0");
        if (null != mChallengeBtn)
        {
            EventDelegate.Set(this.mChallengeBtn.onClick, OnChallengeClick);
        }
    }

    private void OnDestroy()
    {
        this.mRank = null;
        this.mName = null;
        this.mRankImg = null;
        this.mBgImg = null;
        this.mBattleScore = null;
        this.mChallengeBtn = null;
        if (null != this.mHeadIcon)
        {
            mHeadIcon.Clear();
            this.mHeadIcon = null;
        }

        this.mPetFormationList = null;
        this.mHeadInfoEventListener = null;
        this.mRankInfo = null;
    }

    // 填充数据
    public override void OnInitItem()
    {
        List<ZentaRix.PBPetPvPRankInfo> rankInfoList = FenteDex.Singleton<CPetBattleManager>.GetInstance().mPetPvPRankInfo;
        if (null == rankInfoList)
        {
            return;
        }
        // An index past the list or a null entry returns at once and leaves the row's widgets as
        // they were.
        if (mIndex >= rankInfoList.Count)
        {
            return;
        }
        if (null == rankInfoList[mIndex])
        {
            return;
        }
        this.mRankInfo = rankInfoList[mIndex];

        // 该名次标签
        if (null != mRankImg && null != mBgImg && null != mRank)
        {
            this.mRank.text = string.Empty;
            switch(this.mRankInfo.rank)
            {
                case 1:
                    this.mBgImg.spriteName = "1diyiming";
                    this.mRankImg.spriteName = "diyiming";
                    NGUITools.SetActiveSelf(this.mRankImg.gameObject, true);
                    break;
                case 2:
                    this.mBgImg.spriteName = "2dierming";
                    this.mRankImg.spriteName = "dierming";
                    NGUITools.SetActiveSelf(this.mRankImg.gameObject, true);
                    break;
                case 3:
                    this.mBgImg.spriteName = "3dierming";
                    this.mRankImg.spriteName = "disanming";
                    NGUITools.SetActiveSelf(this.mRankImg.gameObject, true);
                    break;
                default:
                    NGUITools.SetActiveSelf(this.mRankImg.gameObject, false);
                    // From rank 4 onward, the player's own row gets its own background; a stored
                    // rank of 0 means unranked, so no row matches it.
                    uint myRank = FenteDex.Singleton<CPetBattleManager>.GetInstance().mMyPetPvPRank;
                    if (myRank > 0 && this.mRankInfo.rank == myRank)
                    {
                        this.mBgImg.spriteName = "2ziji";
                    }
                    else
                    {
                        this.mBgImg.spriteName = "weixuanzhong";
                    }
                    if (null != this.mRank)
                    {
                        this.mRank.text = string.Format(StringManagerParser.instance().GetStaticStringVal("rank_rank"), this.mRankInfo.rank);
                    }
                    break;
            }
        }

        // Without character info, the row stops after its rank art.
        if (null == this.mRankInfo.char_pet_pvp_info)
        {
            return;
        }
        // 头像
        if (null != this.mHeadIcon)
        {
            mHeadIcon.SetIconData(this.mRankInfo.char_pet_pvp_info.char_gender, this.mRankInfo.char_pet_pvp_info.char_role,
                                  this.mRankInfo.char_pet_pvp_info.head_icon);
        }
        // 名字
        if (null != this.mName)
        {
            // The shown name comes from GetCampName, which takes the camp ID as well as the raw
            // character name.
            mName.text = FenteDex.Singleton<CPetBattleManager>.GetInstance().GetCampName(
                        (int)this.mRankInfo.char_pet_pvp_info.camp_id, this.mRankInfo.char_pet_pvp_info.char_name);
        }

        // 战力
        if (null != mBattleScore)
        {
            int battleScore = 0;
            // Robots and players keep their pets in different lists, so the matching list is
            // summed.
            if (this.mRankInfo.char_pet_pvp_info.is_robot)
            {
                battleScore = FenteDex.Singleton<CPetBattleManager>.GetInstance().GetPetsBattleScore(
                                    this.mRankInfo.char_pet_pvp_info.robot_pet_info_list);
            }
            else
            {
                battleScore = FenteDex.Singleton<CPetBattleManager>.GetInstance().GetPetsBattleScore(
                                    this.mRankInfo.char_pet_pvp_info.pet_info_list);
            }
            this.mBattleScore.text = string.Format(StringManagerParser.instance().GetStaticStringVal("petbattle_battlescore"), battleScore);
        }

        // 宠物队列信息
        if (null == this.mPetFormationList)
        {
            return;
        }
        for (int i = 0; i < this.mPetFormationList.Count; ++i)
        {
            if (null == this.mPetFormationList[i])
            {
                continue;
            }
            if (this.mRankInfo.char_pet_pvp_info.is_robot)
            {
                List<ZentaRix.PBRobotPetInfo> robotInfoList = this.mRankInfo.char_pet_pvp_info.robot_pet_info_list;
                // A missing or short list gives the slot null, so it shows as empty; with two
                // pets, the third slot is empty.
                if (null == robotInfoList || i >= robotInfoList.Count)
                {
                    // The Rank type makes taps on these pet slots do nothing.
                    this.mPetFormationList[i].InitRobot(i, ePetFormationType.Rank, null);
                }
                else
                {
                    this.mPetFormationList[i].InitRobot(i, ePetFormationType.Rank, robotInfoList[i]);
                }
            }
            else
            {
                List<ZentaRix.PBPetBattleInfoOne> petInfoList = this.mRankInfo.char_pet_pvp_info.pet_info_list;
                if (null == petInfoList || i >= petInfoList.Count)
                {
                    this.mPetFormationList[i].Init(i, ePetFormationType.Rank, null);
                }
                else
                {
                    this.mPetFormationList[i].Init(i, ePetFormationType.Rank, petInfoList[i]);
                }
                
            }
        }

        // 更新挑战按钮显示
        bool isSelf = this.mRankInfo.char_pet_pvp_info.role_id == (uint)FenteDex.Singleton<GameClient>.Instance.UserRoleId;
        if (null != this.mChallengeBtn)
        {
            NGUITools.SetActiveSelf(this.mChallengeBtn.gameObject, !isSelf);
        }
    }

    // 挑战按钮，请求战斗
    private void OnChallengeClick()
    {
        // 判断是否小于3只宠物
        int petCount = FenteDex.Singleton<CPetBattleManager>.GetInstance().GetFormationPetCount(ePetFormationType.UserPvP);
        if (0 == petCount)
        {
            // 您尚未配置宠物参战！
            FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("-23339");
            return;
        }
        if (petCount < 3)
        {
            // 宠物队伍未满3只，弹出确认框
            FenteDex.Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(StringManagerParser.instance().GetStaticStringVal("petbattle_tips"), EnterDungeon);
            return;
        }
        // 弹出进入地下城的副本
        EnterDungeon();
    }

    // 向PVP发起挑战
    private void EnterDungeon()
    {
        // Nothing is sent if the row was never filled or its entry has no character info.
        if (null == this.mRankInfo || null == this.mRankInfo.char_pet_pvp_info)
        {
            return;
        }
        // 请求战斗
        if (this.mRankInfo.char_pet_pvp_info.is_robot)
        {
            // The request carries the opponent's role_id and the robot flag.
            T3MsgHandle.MsgDungeon.SendPetPvPBattleRequest(this.mRankInfo.char_pet_pvp_info.role_id, this.mRankInfo.char_pet_pvp_info.is_robot);
        }
        else
        {
            T3MsgHandle.MsgDungeon.SendPetPvPBattleRequest(this.mRankInfo.char_pet_pvp_info.role_id, this.mRankInfo.char_pet_pvp_info.is_robot);
        }
    }

    private void OnHeadButtonClick(GameObject obj)
    {
        if (null == this.mRankInfo || null == this.mRankInfo.char_pet_pvp_info)
        {
            return;
        }
        // A zero char_id shows a message instead of opening any view.
        if (0 == this.mRankInfo.char_pet_pvp_info.char_id)
        {
            // 该玩家尚未创建角色! 不能查看他人设置!
            FenteDex.Singleton<MessageCodeMgr>.GetInstance().ShowMessage("-23342");
            return;
        }
        // The player's own row opens the player's property panel rather than the other-character
        // menu.
        if (this.mRankInfo.char_pet_pvp_info.role_id == (uint)FenteDex.Singleton<GameClient>.Instance.UserRoleId)
        {
            GameUIManager.instance.ShowWindow(UI_PANEL_NAME.PROPERTY_BACKGROUND_PANEL);
        }
        else
        {
            OtherCharInfo info = FenteDex.Singleton<OtherCharManager>.GetInstance().GetOtherCharInfo();
            if (null != info)
            {
                // Cleared first so that fields not set here keep nothing from an earlier use.
                info.Clear();
                info.playerId = this.mRankInfo.char_pet_pvp_info.char_id;
                info.name = this.mRankInfo.char_pet_pvp_info.char_name;
                info.gatewayId = this.mRankInfo.char_pet_pvp_info.gateway_id;
                FenteDex.Singleton<OtherCharManager>.GetInstance().ShowOtherCharMenuRequest(info, true);
            }
        }
    }
}
