/*
 * Fills one row of the pet battle record list from the record at this item's index in
 * CPetBattleManager.mPetBattleRecord. Awake looks up the child widgets by fixed paths and wires
 * the head click. OnInitItem then fills in the fight type, the win or lose marker, the opponent's
 * head, name, level and battle score, and up to three pet slots. The record is kept in
 * mBattleRecord so the head click can open either the player's own property panel or the other
 * player's menu.
 */
using Engine;
using UnityEngine;
using ZentaRix;
using Common;
using T3MsgHandle;
using System;
using FenteDex;
using GateEGateEv;
using System.Collections.Generic;
using T3StringManager;

class CPetBattleRecordItem : UIListItem
{
    /// <summary>
    /// 对抗类型
    /// </summary>
    private UILabel mFightType = null;
    /// <summary>
    /// 胜利
    /// </summary>
    private GameObject mWinGo = null;
    /// <summary>
    /// 失败
    /// </summary>
    private GameObject mLoseGo = null;
    /// <summary>
    /// 等级
    /// </summary>
    private UILabel mLevel = null;
    /// <summary>
    /// 名字
    /// </summary>
    private NewUIRichLabel mName = null;
    /// <summary>
    /// 战斗力
    /// </summary>
    private UILabel mBattleScore = null;
    /// <summary>
    /// 宠物列表
    /// </summary>
    private List<CPetFormationItem> mPetFormationList = null;
    /// <summary>
    /// Listener on the head sprite, whose onClick is routed to OnHeadButtonClick.
    /// </summary>
    private UIEventListener mHeadInfoEventListener = null;
    /// <summary>
    /// 头像
    /// </summary>
    private HeadIconBase mHeadIcon = new HeadIconBase();


    /// <summary>
    /// The record this row last showed, or null before the first valid fill. OnHeadButtonClick
    /// reads it.
    /// </summary>
    PBBattleRecord mBattleRecord = null;

    // Use this for initialization
    void Awake()
    {
        mFightType = ObjectCommon.GetChildUILabel(gameObject, "l3");
        if (mFightType != null)
            mFightType.text = string.Empty;

        mWinGo = ObjectCommon.GetChild(gameObject, "bg2", false);
        NGUITools.SetActiveSelf(mWinGo, false);
        mLoseGo = ObjectCommon.GetChild(gameObject, "bg1", false);
        NGUITools.SetActiveSelf(mLoseGo, false);

        mLevel = ObjectCommon.GetChildUILabel(gameObject, "player/l2");
        if (mLevel != null)
            mLevel.text = string.Empty;

        mName = ObjectCommon.GetChildNewUIRichLabel(gameObject, "l1");
        if (mName != null)
            mName.text = string.Empty;

        mBattleScore = ObjectCommon.GetChildUILabel(gameObject, "l2");
        if (mBattleScore != null)
            mBattleScore.text = string.Empty;

        // The head can be a sprite or a texture, and both are handed to the head icon helper,
        // which chooses what to draw in SetIconData.
        UISprite  headIcon = ObjectCommon.GetChildUISlicedSprite(gameObject, "player/head");
        UITexture iconEx = ObjectCommon.GetChildUITexture(gameObject, "player/head_tex");
        if (mHeadIcon != null)
        {
            mHeadIcon.SetIcon(headIcon, iconEx);
        }

        mPetFormationList = new List<CPetFormationItem>();
        // Three pet slots are expected, at petlist/Pet1 to Pet3. A missing child is skipped, so
        // the list can hold fewer than three, and later slots shift to lower indexes.
        for (int index = 0; index < 3; index++)
        {
            GameObject go = ObjectCommon.GetChild(gameObject, "petlist/Pet"+(index+1), false);
            if (go != null)
            {

                CPetFormationItem itemScript = go.GetComponent<CPetFormationItem>();
                // If the slot object lacks the component, one is added, so the slot works whether
                // or not the prefab already carries it.
                if (itemScript == null)
                    itemScript = go.AddComponent<CPetFormationItem>();

                if (itemScript != null)
                    mPetFormationList.Add(itemScript);
            }
        }

        // Clicks are taken from the same head object whose sprite was fetched above.
        GameObject headgo = ObjectCommon.GetChild(gameObject, "player/head", false);
        if (headgo != null)
        {
            mHeadInfoEventListener = UIEventListener.Get(headgo);
            if (mHeadInfoEventListener != null)
                mHeadInfoEventListener.onClick = OnHeadButtonClick;
        }

        
    }

    void OnDestroy()
    {
        mFightType = null;
        mWinGo = null;
        mLoseGo = null;
        mLevel = null;
        mName = null;
        mBattleScore = null;
        if (mHeadIcon != null)
        {
            mHeadIcon.Clear();
            mHeadIcon = null;
        }
        mPetFormationList = null;
        mHeadInfoEventListener = null;
        mBattleRecord = null;
    }

    public override void OnInitItem()
    {
        List<PBBattleRecord> recordList = Singleton<CPetBattleManager>.GetInstance().mPetBattleRecord;
        if(recordList == null)
            return;

        // An out-of-range index or a null entry leaves the row's previous contents and
        // mBattleRecord unchanged.
        if (mIndex >= recordList.Count || recordList[mIndex] == null)
            return;

        mBattleRecord = recordList[mIndex];

        if (mFightType != null)
        {
            // Only the attack type gets the attack label, and any other value is shown as defense.
            PBPetBattleFightType fightType = (PBPetBattleFightType)mBattleRecord.fight_type;
            if(fightType == PBPetBattleFightType.eFightType_Attack)
            {
                mFightType.text = StringManagerParser.instance().GetStaticStringVal("pet_pvp_attack");
            }
            else
            {
                mFightType.text = StringManagerParser.instance().GetStaticStringVal("pet_pvp_defense");
            }
        }

        // Any result other than success shows the lose background. Exactly one of the two
        // backgrounds is active after this.
        PBPetBattleFightResult fightResult = (PBPetBattleFightResult)mBattleRecord.fight_result;
        if(fightResult == PBPetBattleFightResult.eFightResult_Success)
        {
            NGUITools.SetActiveSelf(mWinGo, true);
            NGUITools.SetActiveSelf(mLoseGo, false);
        }
        else
        {
            NGUITools.SetActiveSelf(mWinGo, false);
            NGUITools.SetActiveSelf(mLoseGo, true);
        }

        // With no player info, the fight type and result are already shown, but the head, name,
        // level, score and pets keep their old values.
        if (mBattleRecord.player_info == null)
            return;

        //头像
        if (mHeadIcon != null)
        {
            mHeadIcon.SetIconData(mBattleRecord.player_info.char_gender, mBattleRecord.player_info.char_role, mBattleRecord.player_info.head_icon);
        }

        //名字
        if (mName != null)
        {
            mName.text = Singleton<CPetBattleManager>.GetInstance().GetCampName((int)mBattleRecord.player_info.camp_id, mBattleRecord.player_info.char_name);
        }

        //等级
        if (mLevel != null)
        {
            mLevel.text = mBattleRecord.player_info.char_level.ToString();
        }

        //战斗力
        if (mBattleScore != null)
        {
            int iBattleScore = 0;
            //机器人
            if (mBattleRecord.player_info.is_robot)
            {
                iBattleScore = Singleton<CPetBattleManager>.GetInstance().GetPetsBattleScore(mBattleRecord.player_info.robot_pet_info_list);
            }
            else
            {
                iBattleScore = Singleton<CPetBattleManager>.GetInstance().GetPetsBattleScore(mBattleRecord.player_info.pet_info_list);
            }

            mBattleScore.text = string.Format(StringManagerParser.instance().GetStaticStringVal("petbattle_battlescore"), iBattleScore);
        }



        if (mPetFormationList == null)
            return;

        for (int index = 0; index < mPetFormationList.Count; index++)
        {
            if (mPetFormationList[index] == null)
                continue;

            if (mBattleRecord.player_info.is_robot)
            {
                var robotList = mBattleRecord.player_info.robot_pet_info_list;
                // A slot past the end of the pet list is initialised with null. For example, with
                // two pets, the third slot gets null.
                if (robotList == null || index >= robotList.Count)
                {
                    mPetFormationList[index].InitRobot(index, ePetFormationType.Record, null);
                }
                else
                {
                    mPetFormationList[index].InitRobot(index, ePetFormationType.Record, robotList[index]);
                }
            }
            else
            {
                List<PBPetBattleInfoOne> petBattleInfoList = mBattleRecord.player_info.pet_info_list;

                // Same padding rule as for robots. The final false argument is passed for every
                // record slot.
                if (petBattleInfoList == null || index >= petBattleInfoList.Count)
                {
                    mPetFormationList[index].Init(index, ePetFormationType.Record, null, false);
                }
                else
                {
                    mPetFormationList[index].Init(index, ePetFormationType.Record, petBattleInfoList[index], false);
                }
            }
        }
    }
    /// <summary>
    /// 点击头像查看
    /// </summary>
    private void OnHeadButtonClick(GameObject obj)
    {
        if (mBattleRecord == null || mBattleRecord.player_info == null)
            return;

        // A char_id of 0 is answered with the privacy setting error code instead of opening any
        // info panel.
        if (mBattleRecord.player_info.char_id == 0)
        {
            Singleton<MessageCodeMgr >.GetInstance().ShowMessage(((int)eErrorCode.ER_Privacy_Set).ToString());
            return;
        }

        //玩家自己
        if (mBattleRecord.player_info.role_id == (uint)(GameClient.Instance.UserRoleId))
        {
            // The row is the local player's own when its role_id matches the client's user role
            // id, and then the own property panel opens.
            GameUIManager.instance.ShowWindow("property_background_panel");
        }
        else//其它玩家
        {
            OtherCharInfo otherChar = Singleton<OtherCharManager>.GetInstance().GetOtherCharInfo();
            if (otherChar != null)
            {
                // The shared OtherCharInfo is cleared before reuse, so no fields from a previously
                // viewed player carry over into the request.
                otherChar.Clear();
                otherChar.playerId = mBattleRecord.player_info.char_id;
                otherChar.name = mBattleRecord.player_info.char_name;
                otherChar.gatewayId = mBattleRecord.player_info.gateway_id;

                Singleton<OtherCharManager>.GetInstance().ShowOtherCharMenuRequest(otherChar);
            }
        }
    }
}
