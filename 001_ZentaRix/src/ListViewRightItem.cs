/*
 * Fills one row of a ranking list from data held by the RankNewManager singleton and handles
 * clicks on the row and on its head icon. Awake looks up child widgets by fixed child names and
 * wires the row button. OnInitItem reads player nodes for rank types 0 to 98, or guild nodes for
 * 100 to 198, and writes them into the same set of labels, which mean different things in each
 * kind of list. The list it reads is kept in a field, so the click handlers, which run later, can
 * index it with mIndex. A head click opens another player's menu or, for the local player, the
 * property window. A row click selects the row and, for the pet rank only, requests that player's
 * pet details.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;
using ZentaRix;
using T3Sheets;
using FenteDex;

internal class ListViewRightItem : UIListItem
{
    /// <summary>
    /// Created with the item, so Awake can bind it to the head sprite and texture at once.
    /// </summary>
    private HeadIconBase mHeadIcon = new HeadIconBase();
    private UILabel m_NameLabel;
    private UISprite m_RankImgSp;
    private UILabel m_RankLabel;
    private UILabel m_ProfessionLabel;
    private UILabel m_DynamicLabel;
    private UILabel m_FamilyLabel;
    private UILabel m_LevelLabel;
    private UISprite m_bg;
    private UISprite m_Select;
    private UISprite m_Camp;
    private UIButton m_ItemBtn;
    private UIEventListener m_HeadInfoEventListener;

    /// <summary>
    /// Set in OnInitItem and read later by OnHeadButtonClick and OnClickBtn.
    /// </summary>
    private List<PBMsgRankCharNode> mRankPlayerInfos;
    private List<PBMsgRankGuildNode> mRankGroupInfos;
    /// <summary>
    /// Format string loaded in Awake; OnInitItem fills its {0} with the 1-based rank number.
    /// </summary>
    private string static_string = string.Empty;

    void Awake()
    {
        // Every later use of these widgets is guarded by a null check.
        m_NameLabel = ObjectCommon.GetChildUILabel(gameObject, "l1");
        m_RankImgSp = ObjectCommon.GetChildUISprite(gameObject, "Img0");
        m_RankLabel = ObjectCommon.GetChildUILabel(gameObject, "l0");
        m_ProfessionLabel = ObjectCommon.GetChildUILabel(gameObject, "l3");
        m_DynamicLabel = ObjectCommon.GetChildUILabel(gameObject, "l4");
        m_FamilyLabel = ObjectCommon.GetChildUILabel(gameObject, "l5");
        m_LevelLabel = ObjectCommon.GetChildUILabel(gameObject, "l2");

        UISlicedSprite headTrans = ObjectCommon.GetChildUISlicedSprite(gameObject, "head/ss");
        if (headTrans != null)
            m_HeadInfoEventListener = UIEventListener.Get(headTrans.gameObject);

        UITexture _texture = ObjectCommon.GetChildUITexture(gameObject, "head/head_tex");

        // headTrans is passed on even when the lookup above gave null.
        if (mHeadIcon != null)
            mHeadIcon.SetIcon(headTrans, _texture);

        m_bg = ObjectCommon.GetChildUISprite(gameObject, "ss0");

        m_Select = ObjectCommon.GetChildUISprite(gameObject, "select");
        // Both start hidden: SetSelect shows the select frame, and OnInitItem shows the camp icon
        // only for camps 1 to 3.
        if (m_Select != null)
            m_Select.gameObject.SetActive(false);

        m_Camp = ObjectCommon.GetChildUISprite(gameObject, "Img1");
        if (m_Camp != null)
            m_Camp.gameObject.SetActive(false);

        m_ItemBtn = gameObject.GetComponent<UIButton>();
        if (m_ItemBtn != null)
            EventDelegate.Set(m_ItemBtn.onClick, OnClickBtn);

        static_string = T3StringManager.StringManagerParser.instance().GetStaticStringVal("Rank_Ranking");
    }

    void OnDestroy()
    {
        m_NameLabel = null;
        m_RankImgSp = null;
        m_RankLabel = null;
        m_ProfessionLabel = null;
        m_DynamicLabel = null;
        m_FamilyLabel = null;
        m_LevelLabel = null;
        m_bg = null;
        m_HeadInfoEventListener = null;
        if (mHeadIcon != null)
        {
            mHeadIcon.Clear();
            mHeadIcon = null;
        }
        m_Select = null;
        m_Camp = null;
    }

    public override void SetSelect(bool state)
    {
        if (m_Select != null)
            m_Select.gameObject.SetActive(state);
    }

    public override void OnInitItem()
    {
        // The highlight follows whether this row's mIndex equals the list's mSelectIndex.
        if (mIndex == mSelectIndex)
            SetSelect(true);
        else
            SetSelect(false);

        // Rank type picks the branch: for example, type 5 takes the player branch and 120 takes
        // the guild branch. A type of 99, a negative type or one of 199 or more matches neither,
        // and only the selection state is updated.
        if ((int)FenteDex.Singleton<RankNewManager>.GetInstance().mRankRankType >= 0 && 
            (int)FenteDex.Singleton<RankNewManager>.GetInstance().mRankRankType < 99)
        {
            mRankPlayerInfos = FenteDex.Singleton<RankNewManager>.GetInstance().mRankPlayerInfos;
            if (mRankPlayerInfos == null)
                return;
            // An out-of-range mIndex leaves the widgets showing whatever they held before.
            if (mIndex > -1 && mIndex < mRankPlayerInfos.Count)
            {
                PBMsgRankCharNode node = mRankPlayerInfos[mIndex];
                if (node == null)
                    return;

                if (m_NameLabel != null)
                    m_NameLabel.text = node.char_name;

                // Camp 2, for example, shows sprite "zhenying2"; any value outside 1 to 3 leaves
                // the camp icon in its current state.
                if (m_Camp != null && node.char_camp >= 1 && node.char_camp <= 3)
                {
                    m_Camp.gameObject.SetActive(true);
                    string sprite_name = string.Format("zhenying{0}", node.char_camp);
                    m_Camp.spriteName = sprite_name;
                }

                if (m_RankLabel != null && m_RankImgSp != null)
                {
                    // Rank display is based on index, not mIndex. Indices 0 to 2 each get their
                    // own image sprite, and every later index shows the label instead. For
                    // example, index 9 formats static_string with 10.
                    m_RankLabel.gameObject.SetActive(false);
                    m_RankImgSp.gameObject.SetActive(true);
                    if (index == 0)
                        m_RankImgSp.spriteName = "diyiming";
                    else if (index == 1)
                        m_RankImgSp.spriteName = "dierming";
                    else if (index == 2)
                        m_RankImgSp.spriteName = "disanming";
                    else
                    {
                        m_RankLabel.text = string.Format(static_string, index + 1);
                        m_RankLabel.gameObject.SetActive(true);
                        m_RankImgSp.gameObject.SetActive(false);
                    }
                    // Runs even when the image has just been hidden.
                    m_RankImgSp.MakePixelPerfect();
                }

                // 职业
                if (m_ProfessionLabel != null)
                {
                    m_ProfessionLabel.text = ClientCommon.GetRoleName((Common.ERole)node.char_role);
                }

                // 动态值
                if (m_DynamicLabel != null)
                {
                    // For the pet battle score rank this column shows the pet's display name from
                    // PetSheet, or an empty string if no sheet entry is found. For
                    // ERank_PlayerBegin it shows the level formatted with the "BuildLv" string,
                    // and for every other player rank it shows rank_val.
                    if (FenteDex.Singleton<RankNewManager>.GetInstance().mRankRankType == ERankType.ERank_PlayerPetBattleScore)
                    {
                        string petName = string.Empty;
                        PetSheet pet = FenteDex.Singleton<SheetManager>.GetInstance().GetPetSheet(node.pet_sheet);
                        if (pet != null)
                            petName = pet.mShowName;

                        m_DynamicLabel.text = petName;
                    }
                    else if (FenteDex.Singleton<RankNewManager>.GetInstance().mRankRankType == ERankType.ERank_PlayerBegin)
                        m_DynamicLabel.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("BuildLv"), node.char_level);
                    else
                        m_DynamicLabel.text = node.rank_val.ToString();
                }

                // 公会
                if (m_FamilyLabel != null)
                {
                    // For the pet rank, rank_val goes here because the column above holds the pet
                    // name. For the span wild score rank, rank_trend is looked up as a gateway id
                    // to get a server name. Any other rank shows the guild name. A missing value
                    // shows "-".
                    if (FenteDex.Singleton<RankNewManager>.GetInstance().mRankRankType == ERankType.ERank_PlayerPetBattleScore)
                        m_FamilyLabel.text = node.rank_val.ToString();
                    else if (FenteDex.Singleton<RankNewManager>.GetInstance().mRankRankType == ERankType.ERank_PlayerSpanWildScore)
                    {
                        string servername = FenteDex.Singleton<ServiceManager>.GetInstance().GetServerNameByGWID(node.rank_trend);
                        if (string.IsNullOrEmpty(servername))
                            servername = "-";

                        m_FamilyLabel.text = servername;
                    }
                    else if (string.IsNullOrEmpty(node.guild_name))
                        m_FamilyLabel.text = "-";
                    else
                        m_FamilyLabel.text = node.guild_name;
                }

                // 等级
                if (m_LevelLabel != null)
                    m_LevelLabel.text = node.char_level.ToString();

                // 头像信息
                if (mHeadIcon != null)
                    mHeadIcon.SetIconData(node.char_sex, node.char_role, node.head_icon);
                // Reassigned on each init, replacing the previous handler.
                if (m_HeadInfoEventListener != null)
                    m_HeadInfoEventListener.onClick = OnHeadButtonClick;

                // 背景颜色
                if (m_bg != null)
                {
                    // mRankMine is 1-based while mIndex is 0-based, so a rank of 5 marks row 4 as
                    // the local player's. A rank of 0 matches no row. The switch then overrides
                    // rows 0 to 2, so the top three keep their own background even when one of
                    // them is the local player.
                    if (mIndex == FenteDex.Singleton<RankNewManager>.GetInstance().mRankMine - 1)
                        m_bg.spriteName = "2ziji";
                    else
                        m_bg.spriteName = "weixuanzhong";
                    switch (mIndex)
                    {
                        case 0:
                            m_bg.spriteName = "1diyiming";
                            break;
                        case 1:
                            m_bg.spriteName = "2dierming";
                            break;
                        case 2:
                            m_bg.spriteName = "3dierming";
                            break;
                    }
                }
            }
        }
        else if ((int)FenteDex.Singleton<RankNewManager>.GetInstance().mRankRankType >= 100 &&
                 (int)FenteDex.Singleton<RankNewManager>.GetInstance().mRankRankType < 199)
        {
            // Guild rows reuse the player widgets: the name label shows the guild name, the
            // profession label the guild level, the dynamic label the master's name, and the
            // family label rank_val.
            mRankGroupInfos = FenteDex.Singleton<RankNewManager>.GetInstance().mRankGroupInfos;
            if (mRankGroupInfos == null)
                return;
            if (mIndex > -1 && mIndex < mRankGroupInfos.Count)
            {
                PBMsgRankGuildNode node = mRankGroupInfos[mIndex];
                if (node == null)
                    return;

                if (m_Camp != null && node.char_camp >= 1 && node.char_camp <= 3)
                {
                    m_Camp.gameObject.SetActive(true);
                    string sprite_name = string.Format("zhenying{0}", node.char_camp);
                    m_Camp.spriteName = sprite_name;
                }

                if (m_RankLabel != null && m_RankImgSp != null)
                {
                    m_RankLabel.gameObject.SetActive(false);
                    m_RankImgSp.gameObject.SetActive(true);
                    if (index == 0)
                        m_RankImgSp.spriteName = "diyiming";
                    else if (index == 1)
                        m_RankImgSp.spriteName = "dierming";
                    else if (index == 2)
                        m_RankImgSp.spriteName = "disanming";
                    else
                    {
                        m_RankLabel.text = string.Format(static_string, index + 1);
                        m_RankLabel.gameObject.SetActive(true);
                        m_RankImgSp.gameObject.SetActive(false);
                    }
                    m_RankImgSp.MakePixelPerfect();
                }

                // 等级
                if (m_LevelLabel != null)
                    m_LevelLabel.text = node.char_level.ToString();

                // 头像信息
                if (mHeadIcon != null)
                    mHeadIcon.SetIconData(node.char_sex, node.char_role, node.head_icon);
                // In this branch a head click opens the guild master's menu, not the row
                // character's.
                if (m_HeadInfoEventListener != null)
                    m_HeadInfoEventListener.onClick = OnGuildMasterHeadClick;

                // 公会等级
                if (m_ProfessionLabel != null)
                    m_ProfessionLabel.text = node.guild_level.ToString();
                
                // 公会名
                if (m_NameLabel != null)
                    m_NameLabel.text = node.guild_name;
                
                // 会长
                if (m_DynamicLabel != null)
                    m_DynamicLabel.text = node.master_name;

                // 战力
                if (m_FamilyLabel != null)
                    m_FamilyLabel.text = node.rank_val.ToString();

                // 背景颜色
                if (m_bg != null)
                {
                    // Same 1-based comparison as the player branch, using the local guild's rank.
                    if (mIndex == FenteDex.Singleton<RankNewManager>.GetInstance().mGuildMine - 1)
                        m_bg.spriteName = "2ziji";
                    else
                        m_bg.spriteName = "weixuanzhong";
                    switch (mIndex)
                    {
                        case 0:
                            m_bg.spriteName = "1diyiming";
                            break;
                        case 1:
                            m_bg.spriteName = "2dierming";
                            break;
                        case 2:
                            m_bg.spriteName = "3dierming";
                            break;
                    }
                }
            }
        }
    }

    void OnGuildMasterHeadClick(GameObject obj)
    {
        // Re-checks mIndex against the list kept by OnInitItem before indexing it.
        if (mRankGroupInfos == null ||

        mIndex < 0 ||

        mRankGroupInfos.Count <= mIndex)
            return;

        PBMsgRankGuildNode node = mRankGroupInfos[mIndex];
        if (node == null)
            return;

        if (!FenteDex.Singleton<FriendManager>.GetInstance().IsMySelf(node.master_id))
        {
            // The info object comes from OtherCharManager and is cleared before filling, so no
            // field from an earlier request remains.
            OtherCharInfo info = FenteDex.Singleton<OtherCharManager>.GetInstance().GetOtherCharInfo();
            info.Clear();
            info.playerId = node.master_id;
            info.name = node.master_name;
            // rank_trend is passed on as the target's gateway id.
            info.gatewayId = (uint)node.rank_trend;
            FenteDex.Singleton<OtherCharManager>.GetInstance().ShowOtherCharMenuRequest(info);
        }
        else
        {
            // Clicking the local player's own head opens property_background_panel and closes
            // rank_panel instead of sending a request.
            GameUIManager.instance.ShowWindow("property_background_panel");
            GameUIManager.instance.CloseWindow("rank_panel");
        }
    }

    void OnHeadButtonClick(GameObject obj)
    {
        if (mRankPlayerInfos == null ||

        mIndex < 0 ||

        mRankPlayerInfos.Count <= mIndex)
            return;

        PBMsgRankCharNode node = mRankPlayerInfos[mIndex];
        if (node == null)
            return;

        if (!FenteDex.Singleton<FriendManager>.GetInstance().IsMySelf(node.char_id))
        {
            OtherCharInfo info = FenteDex.Singleton<OtherCharManager>.GetInstance().GetOtherCharInfo();
            info.Clear();
            info.playerId = node.char_id;
            info.name = node.char_name;
            info.gatewayId = (uint)node.rank_trend;
            FenteDex.Singleton<OtherCharManager>.GetInstance().ShowOtherCharMenuRequest(info);
        }
        else
        {
            GameUIManager.instance.ShowWindow("property_background_panel");
            GameUIManager.instance.CloseWindow("rank_panel");
        }      
    }

    void OnClickBtn()
    {
        // The row is selected for every rank type; the pet info request below is sent only for the
        // pet battle score rank.
        if (listView != null)
            listView.SetSelectByIndex(mIndex);

        if (FenteDex.Singleton<RankNewManager>.GetInstance().mRankRankType != ERankType.ERank_PlayerPetBattleScore)
            return;

        if (mRankPlayerInfos == null ||
               
         mIndex < 0 || 
         
         mRankPlayerInfos.Count <= mIndex)
            return;

        PBMsgRankCharNode node = mRankPlayerInfos[mIndex];
        if (node == null)
            return;

        // Asks the server for the pet details of this row's character, by char_id.
        T3MsgHandle.MsgEntity.SendRankPetInfoRequest(node.char_id);
    }
}
