/*
 * Turns client UI events into panels being opened or closed. Init registers three handlers with
 * ClientEventManager, and Clear removes the same three. OnUIOpen and OnUIClose read a panel name
 * from the event's first string parameter. OpenFuncById reads that parameter as a Window id,
 * passes it through UIController's open check, and then switches to per-window logic, which often
 * replaces the remaining parameters with a tab string for the panel. GotToOtherUI builds such
 * events from a colon-separated link. MarkOpenPanel and CheckOpenPanel share mNeedOpenUIName, so a
 * panel chosen from the current scene can be opened later, exactly once.
 */
using System;
using System.Collections.Generic;
using Common;
using T3Sheets;
using UnityEngine;
using T3MsgHandle;
using T3StringManager;

namespace FenteDex
{

    /// <summary>
    /// Reached through Singleton&lt;OpenUIManager&gt;. The constructor does no setup, so no event
    /// reaches this class until Init has run.
    /// </summary>
    class OpenUIManager : Singleton<OpenUIManager>
    {
        /// <summary>
        /// Name of the panel that CheckOpenPanel should open. It is set by MarkOpenPanel and reset
        /// after use or by ClearLogicData. An empty string means nothing is pending.
        /// </summary>
        string mNeedOpenUIName = string.Empty;
        public OpenUIManager()
        {
        }

        public void Init()
        {
            // Each registration here has a matching RemoveProcessFunction call in Clear. Adding a
            // handler to one method and not the other leaves that subscription out of step.
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEUIOPEN, OnUIOpen);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEUICLOSE, OnUIClose);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEUIOPENByID, OpenFuncById);
        }

        public void Clear()
        {
            // Uses the same event ids and handler methods as Init, so after this call none of the
            // three events reach this class.
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEUIOPEN, OnUIOpen);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEUICLOSE, OnUIClose);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEUIOPENByID, OpenFuncById);
        }
        public void ClearLogicData()
        {
            // Resets only the pending panel. The event subscriptions made by Init stay in place.
            mNeedOpenUIName = string.Empty;
        }
        /// <summary>
        /// Parameter 0 is the panel name, and parameters 1 to n-1 become the list handed to the
        /// window. For example, an event carrying ("mail_panel", "2") leads to
        /// ShowWindow("mail_panel", true, ["2"], null). An event with only a name opens the panel
        /// with a null list. An event with no parameters opens nothing.
        /// </summary>
        void OnUIOpen(ClientEvent eve)
        {
            string uiName = string.Empty;
            int paramCount = eve.GetParametersCout();
            if (paramCount >= 1)
            {
                eve.GetParameterString(ref uiName, 0);
            }
            if (paramCount >= 2)
            {
                // The extra parameters keep their order, so ps[0] is event parameter 1.
                List<System.String> ps = new List<System.String>();
                for (int i = 1; i < paramCount; i++)
                {
                    string s = string.Empty;
                    eve.GetParameterString(ref s, i);
                    ps.Add(s);
                }
                GameUIManager.instance.ShowWindow(uiName, true, ps, null);
            }
            else if (uiName != string.Empty)
            {
                GameUIManager.instance.ShowWindow(uiName, true, null, null);
            }
        }
        /// <summary>
        /// Closes through CloseWindowToRollback. A null event, a missing first parameter or an
        /// empty name is ignored.
        /// </summary>
        void OnUIClose(ClientEvent eve)
        {
            if (eve == null)
                return;

            string uiName = string.Empty;
            int paramCount = eve.GetParametersCout();
            if (paramCount >= 1)
            {
                eve.GetParameterString(ref uiName, 0);
            }
            if (!string.IsNullOrEmpty(uiName))
            {
                GameUIManager.instance.CloseWindowToRollback(uiName);
            }
        }

        /// <summary>
        /// 根据ui_open表的cuiID打开界面接口
        /// </summary>
        /// <param name="eve"></param>
        public void OpenFuncById(ClientEvent eve)
        {
            // A null event ends the call before any parameter is read.
            if (eve == null)
                return;

            string uiId = string.Empty;
            int paramCount = eve.GetParametersCout();
            if (paramCount >= 1)
            {
                eve.GetParameterString(ref uiId, 0);
            }

            // ps stays null when the event carries only the id. Several cases below test for null
            // to tell "no tab requested" apart from an explicit list.
            List<string> ps = null;
            if (paramCount >= 2)
            {
                ps = new List<System.String>();
                for (int i = 1; i < paramCount; i++)
                {
                    string s = string.Empty;
                    eve.GetParameterString(ref s, i);
                    ps.Add(s);
                }
            }

            // The id arrives as a string. Text that does not parse, including an empty first
            // parameter, ends the call. For example, "12" becomes cuid 12.
            int cuid = 0;
            bool isValid = int.TryParse(uiId, out cuid);
            if (!isValid)
                return;

            // Ids at or past WindowCount are out of range for the Window enumeration and are dropped
            // before the lookup and the cast.
            if (cuid >= (int)Window.WindowCount)
                return;

            // The panel logic below is skipped only when UIController does not report the window
            // as opened and also has a FuncOpenCtl entry for it. In that case UIController's
            // message for the id is shown instead. Ids with no FuncOpenCtl entry always go on to
            // the switch.
            FuncOpenCtl info = Singleton<UIController>.GetInstance().GetFuncOpenCtl(cuid);
            bool isOpen = Singleton<UIController>.GetInstance().IsWindowOpened((Window)cuid);
            if (!isOpen && null != info)
            {
                Singleton<UIController>.GetInstance().ShowMesage(cuid);
                return;
            }

            // Each case maps the id to its panel and parameters. Ids with no case reach default
            // and do nothing.
            switch (cuid)
            {
                case (int)Window.Arena:
                    {// 竞技场
                        // An optional ps[0] names a sheet. Its id is sent as a booking unless
                        // TeamManager already reports matching for that id. This happens before
                        // the user and level checks below.
                        if (null != ps && ps.Count > 0 && null != ps[0])
                        {
                            uint book = Singleton<SheetManager>.GetInstance().GetSheetIDByName(ps[0]);
                            if (!Singleton<TeamManager>.GetInstance().IsMatching(book, ECounterType.counter_arena))
                                Singleton<TeamManager>.GetInstance().SendBook(book, (uint)Window.Arena);
                        }

                        UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
                        if (null == user)
                            return;
                        // Users below level 9 get the PVP_ONLINE_NOT_OPEN message and the panel
                        // does not open. A missing user entity ends the call silently.
                        if (user.GetLevelValue() < 9)
                        {
                            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("PVP_ONLINE_NOT_OPEN");
                            return;
                        }
                        // While PvPManager's mConfirmLeftTime is positive the panel is left as it
                        // is. Otherwise the second ShowWindow argument becomes true when
                        // arena_panel is hidden and false when it is visible.
                        if (Singleton<PvPManager>.GetInstance().mConfirmLeftTime > 0)
                        {
                        }
                        else if (!GameUIManager.instance.IsPanelVisible("arena_panel"))
                        {
                            GameUIManager.instance.ShowWindow("arena_panel", true, null, null);
                        }
                        else
                        {
                            GameUIManager.instance.ShowWindow("arena_panel", false, null, null);
                        }
                    }
                    break;

                case (int)Window.Bag: // 背包
                    // Any caller-supplied list is passed through unchanged, including null.
                    GameUIManager.instance.ShowWindow("package_panel", true, ps, null);
                    break;
                case (int)Window.CTID_EQUIP:
                    {// 装备强化
                        // A caller-supplied list is forwarded as is. Without one, the first
                        // pending tip picks the tab: upgradable equipment gives "1", producible
                        // equipment gives "5" and the fix tip gives "6". When none applies the
                        // panel opens with no parameters.
                        if (null != ps)
                        {
                            GameUIManager.instance.ShowWindow("equip_background_panel", true, ps, null);
                        }
                        else
                        {
                            ps = new List<System.String>();
                            bool symbolTip = Singleton<CEquipOperateManager>.GetInstance().IsCanUpgradeEquip();
                            if (symbolTip)
                            {
                                ps.Add("1");
                                GameUIManager.instance.ShowWindow("equip_background_panel", true, ps, null);
                                return;
                            }
                            bool atlasTip = Singleton<EquipAtlasManager>.GetInstance().IsCanProduceEquip();
                            if (atlasTip)
                            {
                                ps.Add("5");
                                GameUIManager.instance.ShowWindow("equip_background_panel", true, ps, null);
                                return;
                            }
                            bool fixTip = Singleton<CEquipFixManager>.GetInstance().IsEquipFixStateTipShow();
                            if (fixTip)
                            {
                                ps.Add("6");
                                GameUIManager.instance.ShowWindow("equip_background_panel", true, ps, null);
                                return;
                            }

                            GameUIManager.instance.ShowWindow("equip_background_panel", true, null, null);
                        }
                    }
                    break;
                case (int)Window.CTID_UPGRADE_EQUIP:
                    {// 装备打造
                        // The following equipment cases always build a new one-item list ("3",
                        // "2", "4" and "6"), so any parameters the caller sent are discarded.
                        ps = new List<string>();
                        ps.Add("3");
                        GameUIManager.instance.ShowWindow("equip_background_panel", true, ps, null);
                    }
                    break;
                case (int)Window.CTID_MOSAIC_EQUIP:
                    {// 装备宝石
                        ps = new List<string>();
                        ps.Add("2");
                        GameUIManager.instance.ShowWindow("equip_background_panel", true, ps, null);
                    }
                    break;
                case (int)Window.CTID_ADVANCE_QUIP:
                    {// 装备进阶
                        ps = new List<string>();
                        ps.Add("4");
                        GameUIManager.instance.ShowWindow("equip_background_panel", true, ps, null);
                    }
                    break;
                case (int)Window.CTID_EQUIP_FIX:
                    {// 装备修复
                        ps = new List<string>();
                        ps.Add("6");
                        GameUIManager.instance.ShowWindow("equip_background_panel", true, ps, null);
                    }
                    break;
                case (int)Window.Friend:
                    // Friend opens the "Friend" tab by default. The default is added only when the
                    // list is empty, so a caller's own first entry wins.
                    if (null == ps)
                    {
                        ps = new List<string>();
                    }
                    if (ps.Count == 0)
                    {
                        ps.Add("Friend");
                    }
                    GameUIManager.instance.ShowWindow("friends_panel", true, ps, null);
                    break;
                case (int)Window.Mall:
                    // The event node is recorded before the mall opens. The shop type is reset to
                    // ShopBegin after ShowWindow returns.
                    PlatformManger.instance.EventNodeCollectionFunc(30130, 30110, "ClickMallBtn");
                    GameUIManager.instance.ShowWindow("mall_panel", true, ps, null);
                    Singleton<SuperTradeManager>.GetInstance().SetShopType(TSHOPTYPE.ShopBegin);
                    break;
                case (int)Window.Mount:
                    GameUIManager.instance.ShowWindow("mount_panel", true, ps, null);
                    break;
                case (int)Window.MountRune:
                    GameUIManager.instance.ShowWindow("mount_runes_panel", true, ps, null);
                    break;
                case (int)Window.MountStar:
                    GameUIManager.instance.ShowWindow("mount_star_panel", true, ps, null);
                    break;
                case (int)Window.XianMeng:
                    {
                        // A guild id of 0 or less means no guild. That path sends a guild search
                        // and shows guild_general_panel, and the same path is repeated in the
                        // GuildBoss, CTID_GUILD_CHALLENGE and CTID_GUILD_JOIN_BIDDING cases.
                        if (Singleton<GuildManager>.GetInstance().m_MyGuildID <= 0)
                        {
                            MsgGuild.SendGuildSearchRequest(0, false);
                            GameUIManager.instance.ShowWindow("guild_general_panel", true, null, null);
                        }
                        else
                        {
                            MsgGuild.SendLivenessRequest();
                            // A caller's list is forwarded. Otherwise a detail request is sent and
                            // the tab is chosen by priority: an open boss gives "3", applicants
                            // give "5", a new store item gives "7", and "1" is the fallback. The
                            // checks read GuildManager's current state right after the request is
                            // sent.
                            if (null != ps)
                            {
                                GameUIManager.instance.ShowWindow("guild_background_panel", true, ps, null);
                            }
                            else
                            {
                                ps = new List<string>();
                                MsgGuild.SendGuildDetailRequest(Singleton<GuildManager>.GetInstance().m_MyGuildID);
                                bool isHaveBoss = Singleton<GuildManager>.GetInstance().IsHaveOpenBoss();
                                if (isHaveBoss)
                                {
                                    ps.Add("3");
                                    GameUIManager.instance.ShowWindow("guild_background_panel", true, ps, null);
                                    return;
                                }

                                bool isHaveApplicant = Singleton<GuildManager>.GetInstance().IsHaveGuildApplicant();
                                if (isHaveApplicant)
                                {
                                    ps.Add("5");
                                    GameUIManager.instance.ShowWindow("guild_background_panel", true, ps, null);
                                    return;
                                }

                                bool isHaveNewGuildItem = Singleton<GuildManager>.GetInstance().IsHaveNewGuilStoreItem();
                                if (isHaveNewGuildItem)
                                {
                                    ps.Add("7");
                                    GameUIManager.instance.ShowWindow("guild_background_panel", true, ps, null);
                                    return;
                                }
                                ps.Add("1");
                                GameUIManager.instance.ShowWindow("guild_background_panel", true, ps, null);
                            }
                        }
                    }
                    break;
                case (int)Window.CTID_GAINS_EQUIP_SUIT:
                    // The property panel always opens on tab "4" here, whatever the caller sent.
                    ps = new List<string>();
                    ps.Add("4");
                    GameUIManager.instance.ShowWindow("property_background_panel", true, ps, null);
                    break;
                case (int)Window.Dungeon:
                    {
                        // The dungeon list is requested only until DungeonManager marks it loaded.
                        // The panel opens either way.
                        if (!Singleton<DungeonManager>.GetInstance().mDungeonListSuccess)
                            MsgDungeon.SendGetDungeonListEx();
                        GameUIManager.instance.ShowWindow("fuben_panel", true, ps, null);
                    }
                    break;
                case (int)Window.CTID_PROPERTY:
                    // The operate type is set before the panel opens, so the panel sees
                    // POT_Attribute when it is shown.
                    Singleton<PropertyOperateManager>.GetInstance().m_PropertyOperateType = PropertyOperateType.POT_Attribute;
                    GameUIManager.instance.ShowWindow("property_background_panel", true, ps, null);
                    break;
                case (int)Window.CTID_PHYSIQUE_SOULNUM:
                    // This case and the System, Activity and Mission cases toggle: a visible panel
                    // is closed through CloseWindowToRollback and a hidden one is shown.
                    if (!GameUIManager.instance.IsPanelVisible("jewel_panel"))
                    {
                        GameUIManager.instance.ShowWindow("jewel_panel", true, ps, null);
                    }
                    else
                    {
                        GameUIManager.instance.CloseWindowToRollback("jewel_panel");
                    }
                    break;
                case (int)Window.System:
                    if (GameUIManager.instance.IsPanelVisible("option_panel"))
                    {
                        GameUIManager.instance.CloseWindowToRollback("option_panel");
                    }
                    else
                    {
                        GameUIManager.instance.ShowWindow("option_panel", true, ps, null);
                    }
                    break;
                case (int)Window.CTID_CALL_PET:
                    // Clears the pet add count and raises GEFreeCallPetChange before the pet panel
                    // opens.
                    Singleton<RedIconManger>.Instance.PetAddCount = 0;
                    Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEFreeCallPetChange);
                    GameUIManager.instance.ShowWindow("pet_background_panel", true, ps, null);
                    break;
                case (int)Window.Activity:
                    if (GameUIManager.instance.IsPanelVisible("activity_panel"))
                    {
                        GameUIManager.instance.CloseWindowToRollback("activity_panel");
                    }
                    else
                    {
                        GameUIManager.instance.ShowWindow("activity_panel", true, ps, null);
                    }
                    break;
                case (int)Window.Mission:
                    if (GameUIManager.instance.IsPanelVisible("task_panel"))
                    {
                        GameUIManager.instance.CloseWindowToRollback("task_panel");
                    }
                    else
                    {
                        GameUIManager.instance.ShowWindow("task_panel", true, ps, null);
                    }
                    break;
                case (int)Window.CTID_FABAO:
                    // Opens with no parameters, ignoring ps.
                    GameUIManager.instance.ShowWindow("fabao_panel", true, null, null);
                    break;

                case (int)Window.CTID_YINGLING:
                    // Needs a sheet name in ps[0]. The name is converted to a sheet id and wild
                    // boss info is requested for it. No panel is opened here.
                    if (null == ps || ps.Count == 0 || ps[0] == null)
                    {
                        return;
                    }
                    uint bookId = Singleton<SheetManager>.GetInstance().GetSheetIDByName(ps[0]);
                    MsgDungeon.RequestWildBossInfo(bookId);
                    break;

                case (int)Window.GrabGhost:
                    // The callback enters the dungeon only when it receives true.
                    // HandleDungeonFunc decides whether it runs at once or after confirmation.
                    AfterHandleDungeonFunc f1 = delegate(bool result, uint dungeonGhostSheetId)
                    {
                        if (result)
                        {
                            MsgDungeon.SendEnterDungeonEx(dungeonGhostSheetId, false);
                        }
                    };
                    HandleDungeonFunc(ps, f1, StringManagerParser.instance().GetStaticStringVal("entryDungeonGhost"), StringManagerParser.instance().GetStaticStringVal("SingleEntryDungeonGhost"));
                    break;

                case (int)Window.GuildBoss:
                    // Needs ps[0] before the guild check. Members pass ps[0] to ClickGuildBossBtn,
                    // while players without a guild get the guild search path.
                    if (null == ps || ps.Count == 0 || ps[0] == null)
                    {
                        return;
                    }
                    if (Singleton<GuildManager>.GetInstance().m_MyGuildID <= 0)
                    {
                        MsgGuild.SendGuildSearchRequest(0, false);
                        GameUIManager.instance.ShowWindow("guild_general_panel", true, null, null);
                    }
                    else
                    {
                        Singleton<GuildManager>.GetInstance().ClickGuildBossBtn(ps[0]);
                        
                    }
                    break;
                case (int)Window.WolrdBoss:
                    MsgDungeon.SendWorldBossEnterRequest();
                    break;

                #region 挑战湮灭之塔关卡副本
                case (int)Window.LinkDungeon:
                    // The dungeon type is read when the callback runs, not when the case is
                    // entered. A current LinkDungeon sends the link-dungeon request; any other
                    // type enters the sheet id directly.
                    AfterHandleDungeonFunc f2 = delegate(bool result, uint dungeonGhostSheetId)
                    {
                        if (result)
                        {
                            TDungeonType type = Singleton<DungeonManager>.GetInstance().GetCurrentDungeonType();
                            if (type == TDungeonType.LinkDungeon)
                            {
                                MsgDungeon.SendEnterLinkDungeonRequest();
                            }
                            else
                            {
                                MsgDungeon.SendEnterDungeonEx(dungeonGhostSheetId, false);
                            }
                        }
                    };
                    HandleDungeonFunc(ps, f2, StringManagerParser.instance().GetStaticStringVal("linkDungeonGhost"), StringManagerParser.instance().GetStaticStringVal("SingleLinkDungeonGhost"));
                    break;
                #endregion

                #region 攻城战
                case (int)Window.CTID_GUILD_CHALLENGE:
                    {
                        if (Singleton<GuildManager>.GetInstance().m_MyGuildID <= 0)
                        {
                            MsgGuild.SendGuildSearchRequest(0, false);
                            GameUIManager.instance.ShowWindow("guild_general_panel", true, null, null);
                        }
                        else
                        {
                            GameUIManager.instance.ShowWindow("bidding_time_panel", true, null, null);
                        }
                    }
                    break;
                #endregion

                #region 仓穹
                case (int)Window.CTID_CANGQIONG_PK:
                    // Only sends the apply request; no panel is opened here.
                    Singleton<CangQiongPKManager>.GetInstance().SendApply();
                    break;
                #endregion

                #region 服务器功能未开放
                case (int)Window.CTID_SERVICE_NOT_OPEN:
                    Singleton<MessageCodeMgr>.GetInstance().ShowMessage("SERVICE_NOT_OPEN");
                    break;
                #endregion

                #region 充值返利
                case (int)Window.Recharge:
					// Records the event node, requests the exchange shop info with argument 1,
					// then opens top_up_panel with the caller's list.
					PlatformManger.instance.EventNodeCollectionFunc(30150, 30110, "ClickRechargeBtn");
                        MsgActivity.SendExchangeShopInfoRequest(1);//请求充值返利信息
                        GameUIManager.instance.ShowWindow("top_up_panel", true, ps, null);
                    break;
                #endregion

                #region 冲榜排行
                case (int)Window.RankingList: // 排行榜
                        GameUIManager.instance.ShowWindow("rank_panel", true, ps, null);
                    break;
                #endregion

                #region 福利界面
                case (int)Window.WelFare: // 福利
                    PlatformManger.instance.EventNodeCollectionFunc(30111, 30110, "ClickWelfareBtn");
                        GameUIManager.instance.ShowWindow("welfare_panel", true, ps, null);
                    break;
                #endregion
                #region 加入竞标
                case (int)Window.CTID_GUILD_JOIN_BIDDING:
                        if (Singleton<GuildManager>.GetInstance().m_MyGuildID <= 0)
                        {
                            MsgGuild.SendGuildSearchRequest(0, false);
                            GameUIManager.instance.ShowWindow("guild_general_panel", true, null, null);
                        }
                        else
                        {
                            GameUIManager.instance.ShowWindow("guild_donation_panel", true, null, null);
                        }
                    break;
                #endregion
                case (int)Window.DirectEntryDungeon:
                    // Needs a sheet name in ps[0], which is converted to a dungeon sheet id and
                    // entered directly, with no confirmation step.
                    if (null == ps || ps.Count == 0 || ps[0] == null)
                    {
                        return;
                    }
                    uint dungeonId = Singleton<SheetManager>.GetInstance().GetSheetIDByName(ps[0]);
                    MsgDungeon.SendEnterDungeonEx(dungeonId, false);
                    break;
                case (int)Window.CTID_EQUIP_ATTRIBUTE:{
                        // Opens mall_panel, defaulting to tab "4" only when no list was sent.
                        if (null == ps)
                        {
                            ps = new List<string>();
                            ps.Add("4");
                        }
                        GameUIManager.instance.ShowWindow("mall_panel", true, ps, null);
                    }
                    break;
                case (int)Window.CTID_PHOTOGRAPH:
                    // The panel opens before ps is checked, so it is shown even when no quest id
                    // follows.
                    GameUIManager.instance.ShowWindow("photograph_panel", true, null, null);
                    if (null == ps || ps.Count == 0 || ps[0] == null)
                    {
                        return ;
                    }
                    int id = 0;
                    // An unparsable ps[0] leaves id at 0. Each achievement quest whose quest_id
                    // equals id triggers a CommitQuestion call.
                    int.TryParse(ps[0], out id);
                    List<ZentaRix.PBQuest> achQuestList = Singleton<QuestMgrEx>.GetInstance().GetOtherQuestList(enQuestType.MISSION_TYPE_ACHIEVE, true);
                    if (achQuestList != null)
                    {
                        for(int i=0;i<achQuestList.Count;i++)
                        {
                            if(achQuestList[i]==null)
                            {
                                continue;
                            }
                            if(achQuestList[i].quest_id ==id)
                            {
                                Singleton<QuestMgrEx>.GetInstance().CommitQuestion((uint)id);
                            }
                        }
                    }
                    break;// 时光相册
                case (int)Window.CTID_BATTLE_PUSH:
                    GameUIManager.instance.ShowWindow("battle_push_panel", true, ps, null);
                    break;
                case (int)Window.ShakeRedPack:
                    GameUIManager.instance.ShowWindow("shake_red_pack_panel", true, null, null);
                    break; // 摇一摇
                case (int)Window.Mail:
                    GameUIManager.instance.ShowWindow("mail_panel", true, null, null);
                    break;

                case (int)Window.Fashion:
                    // The FPotential tab name is appended only to a list the caller supplied. A
                    // null ps stays null and gets no tab.
                    if (null != ps && Singleton<FashionAdvanceManager>.GetInstance().IsUpClass())
                    {
                        ps.Add(UIFashionPanel.FTabType.FPotential.ToString());
                    }
                    GameUIManager.instance.ShowWindow("fashion_panel", true, ps, null);
                    break;
                case (int)Window.WorldLevel:
                    GameUIManager.instance.ShowWindow("worldlv_panel", true, null, null);
                    break;
				
                case (int)Window.TencentAct:
                    GameUIManager.instance.ShowWindow("tencent_act_panel", true, null, null);
                    break;

                case (int)Window.Charge:
                    Singleton<ChargeManager>.GetInstance().Go2Charge();
                    break;

                case (int)Window.PetBattlePve:
                    GameUIManager.instance.ShowWindow("pet_pve_panel", true, null, null);
                    break;

                case (int)Window.CTID_TOD_BOSS:
                    // Always builds a fresh list holding "6" for pet_background_panel; the
                    // caller's list is not used.
                    var tmpParm = new List<string>();
                    int petSoulDungeonType = 6;
                    tmpParm.Add(petSoulDungeonType.ToString());
                    GameUIManager.instance.ShowWindow("pet_background_panel", true, tmpParm, null);
                    break;

                case (int)Window.CTID_TOD_BOSS_TIPS:
                    GameUIManager.instance.ShowWindow("fqjj_panel", true, null, null);
                    break;

                case (int)Window.CTID_RPGAME_PANEL:
                    // ps[0] must parse as uint. It is stored in ActivityManager.mActID before
                    // chunjie_panel opens, so the panel can read it. An unparsable value opens
                    // nothing.
                    if (null == ps || ps.Count < 1)
                    {
                        return;
                    }
                    uint actId = 0;
                    if (uint.TryParse(ps[0], out actId))
                    {
                        Singleton<ActivityManager>.GetInstance().mActID = actId;
                        GameUIManager.instance.ShowWindow("chunjie_panel", true, null, null);
                    }
                    break;

                case (int)Window.CTID_PETCHANGE_PANEL:
                    // pet_change_panel is shared by this case and the next; the filter string "1"
                    // or "2" tells the two apart.
                    var sysFilter = new List<string>();
                    sysFilter.Add("1");
                    GameUIManager.instance.ShowWindow("pet_change_panel", true, sysFilter, null);
                    break;
                case (int)Window.CTID_PETSEPARATE_PANEL:
                    var sysFilter2 = new List<string>();
                    sysFilter2.Add("2");
                    GameUIManager.instance.ShowWindow("pet_change_panel", true, sysFilter2, null);
                    break;

                case (int)Window.PetBattlePvP:
                    GameUIManager.instance.ShowWindow("pet_pvp_panel", true, null, null);
                    break;
                case (int)Window.MagicPet:
                    GameUIManager.instance.ShowWindow("magicpet_background_panel", true, null, null);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Receives the confirmation result and the dungeon sheet id that HandleDungeonFunc
        /// resolved from its argument.
        /// </summary>
        delegate void AfterHandleDungeonFunc(bool result, uint dungeonGhostSheetId);
        //处理怪物攻城副本
        void HandleDungeonFunc(List<string> args, AfterHandleDungeonFunc callback, string warningWord1, string warningWord2)
        {
            // args[0] has the form "name.kind", and only the text between the first and second dot
            // is used as the kind. For example, "abc.dungeon" splits into ["abc", "dungeon"]. A
            // missing or empty kind ends the call.
            if (null == args || args.Count == 0 || args[0] == null)
            {
                return;
            }

            string[] temp = args[0].Split('.');
            if (null == temp || temp.Length < 2 || string.IsNullOrEmpty(temp[1]))
            {
                return;
            }

            if (temp[1].Equals("dungeon"))
            {
                // The full args[0] string is the sheet name. When no DungeonSheet is found, the
                // counter type stays counter_none and the null sheet is still passed to
                // IsDungeonLevelLimit.
                uint dungeonGhostSheetId = Singleton<SheetManager>.GetInstance().GetSheetIDByName(args[0]);
                ECounterType counterType = ECounterType.counter_none;
                T3Sheets.DungeonSheet cDungeonSheet = Singleton<SheetManager>.GetInstance().GetDungeonSheet(args[0]);
                if (cDungeonSheet != null)
                {
                    counterType = (ECounterType)(int)cDungeonSheet.GetDungeonCounterType();
                }
                //先检查新手关卡是否开放
                if (Singleton<DungeonManager>.GetInstance().IsDungeonLevelLimit(cDungeonSheet))
                    return;

                // Wraps the caller's callback so it always receives true with the resolved sheet
                // id. A null callback makes toCall do nothing.
                VoidDelegate toCall = () =>
                {
                    if (callback != null)
                    {
                        callback(true, dungeonGhostSheetId);
                    }
                };

                // No time left (0 or less) asks for confirmation with warningWord1. Otherwise a
                // team whose member count is not exactly 4 asks with warningWord2. Only a team of
                // 4 with time left runs toCall at once, for example leftTime 3 with 4 members.
                int leftTime = Singleton<TimeManager>.GetInstance().GetLeftTime(dungeonGhostSheetId, (int)counterType);
                if (leftTime <= 0)
                {
                    // toCall is stored as AffrimManager.OnAffirmed before affirm_panel opens. It
                    // is not invoked here, and a later call overwrites a pending one.
                    Singleton<AffrimManager>.GetInstance().OnAffirmed = toCall;
                    Singleton<AffrimManager>.GetInstance().WarningWords = warningWord1;
                    GameUIManager.instance.ShowWindow("affirm_panel", true, null, null);
                }
                else if (Singleton<TeamManager>.GetInstance().GetMemberCount() != 4)
                {
                    Singleton<AffrimManager>.GetInstance().OnAffirmed = toCall;
                    Singleton<AffrimManager>.GetInstance().WarningWords = warningWord2;
                    GameUIManager.instance.ShowWindow("affirm_panel", true, null, null);
                }
                else
                {
                    toCall();
                }
            }
            else if (temp[1].Equals("primitive"))
            {
                // For "primitive", temp[0] is looked up as an NPC name. Its server position is
                // converted to client coordinates, the AI moves there to talk, and activity_panel
                // is closed. Kinds other than "dungeon" and "primitive" do nothing.
                ZentaRix.PBNPCInfo npcInfo = Singleton<NPCManager>.GetInstance().GetNPCInfoByNpcName(temp[0]);
                Vector3 pos = Vector3.zero;
                GameClient.ServerPosToClientPos(npcInfo.pos_x, npcInfo.pos_y, 0, ref pos.x, ref pos.y, ref pos.z);
                AIController.GetInstance().MoveToTalk((UInt16)npcInfo.map_id, pos, npcInfo.npc_alias, 0, -1, 0);
                GameUIManager.instance.CloseWindowToRollback("activity_panel");
            }
        }

        public void GotToOtherUI(string eventLink)
        {
            // eventLink is "eventId:param1:param2...". For example, "7:x:y" adds event 7 and
            // attaches parameters "x" and "y" in that order. A non-numeric first field adds no
            // event.
            if (string.IsNullOrEmpty(eventLink))
                return;

            string[] transferParams = eventLink.Split(':');
            if (null == transferParams || transferParams.Length < 1)
            {
                return;
            }

            // Any exception raised while building the event is caught and only its message is
            // logged, so parameters attached before the failure stay on the event.
            try
            {
                int evtId = 0;
                if (int.TryParse(transferParams[0], out evtId))
                {
                    ClientEvent enent = Singleton<ClientEventManager>.GetInstance().AddEvent((Common.GameEventID)evtId);
                    if (null != enent)
                    {
                        for (int i = 1; i < transferParams.Length; i++)
                        {
                            // A parameter containing ".creature" is looked up as an NpcSheet name
                            // and replaced by the NPC alias id. When no sheet or sheet id is
                            // found, the original text is passed on.
                            if (transferParams[i].Contains(".creature"))
                            {
                                NpcSheet extraNpcSheet = Singleton<SheetManager>.GetInstance().GetNpcSheet(transferParams[i]);
                                if (null != extraNpcSheet && null != extraNpcSheet.sheetID)
                                {
                                    uint aliasId = Singleton<NPCManager>.GetInstance().GetNPCAliasBySheetId(extraNpcSheet.sheetID.ID);
                                    transferParams[i] = aliasId.ToString();
                                }
                            }
                            enent.AddParameter(transferParams[i]);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ClientCommon.Log(e.Message);
            }
        }

        public void MarkOpenPanel()
        {
            // Only the pet PvE and pet PvP dungeon play types queue a panel. Every other scene
            // play type clears any pending panel.
            switch (Singleton<CMapManager>.GetInstance().CurScenePlayType)
            {
                case ZentaRix.PBEScenePlayType.eSPT_PetPvEDungeon:
                    this.mNeedOpenUIName = "pet_pve_panel";
                    break;
                case ZentaRix.PBEScenePlayType.eSPT_PetPvPDungeon:
                    this.mNeedOpenUIName = "pet_pvp_panel";
                    break;
                default:
                    this.mNeedOpenUIName = string.Empty;
                    break;
            }
        }
        public void CheckOpenPanel()
        {
            // Nothing is pending when the name is empty.
            if (string.IsNullOrEmpty(this.mNeedOpenUIName))
                return;

            GameUIManager.instance.ShowWindow(this.mNeedOpenUIName, true, null, null);
            // Cleared after showing, so a second call does nothing until MarkOpenPanel queues a
            // panel again.
            this.mNeedOpenUIName = string.Empty;
        }
    }
}
