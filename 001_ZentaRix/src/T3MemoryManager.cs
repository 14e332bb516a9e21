/*
 * Brings the client's many manager singletons up and tears them down in a fixed order. Init runs
 * one long sequence of Init-style calls that reach managers through three access styles: own
 * GetInstance methods, static instance properties, and Singleton<T> or MonoBehaviourSingle<T>
 * wrappers. ConfigLoaded runs a second, separate batch of setup calls. Free tears down in three
 * stages: ClearStaticData, then ClearSysData, then ClearConfigData. ClearSysData calls
 * ConnectedInScence partway through, and ConnectedInScence ends in ReleaseMomory, which unloads
 * unused Unity assets and forces a garbage collection. The only state held here is the static
 * instance; all other state lives in the managers it calls.
 */
using System;
using UnityEngine;
using FenteDex;
public class T3MemoryManager
{
    #region 单例
    public T3MemoryManager()
    {
    }
    /// <summary>
    /// Holds the single shared instance. It stays null until CreateInstance runs, and nothing here
    /// resets it.
    /// </summary>
    private static T3MemoryManager smT3MemoryManager = null;
    /// <summary>
    /// Creates the instance on first call. Later calls return that same object, so calling it more
    /// than once is harmless.
    /// </summary>
    public static T3MemoryManager CreateInstance()
    {
        if (smT3MemoryManager != null)
        {
            return smT3MemoryManager;
        }
        smT3MemoryManager = new T3MemoryManager();
        return smT3MemoryManager;
    }
    /// <summary>
    /// Never creates anything. It returns null if CreateInstance has not been called yet, so
    /// callers must create the instance first.
    /// </summary>
    public static T3MemoryManager GetInstance()
    {
        return smT3MemoryManager;
    }
    #endregion
    /// <summary>
    /// Calls run strictly one after another. If any manager's Init throws, every call after it is
    /// skipped and those managers stay uninitialised.
    /// </summary>
    public void  Init()
    {
        // This only registers UserCommentManger's loader callback with ConfigLoaderManager. Its
        // URL data stays empty until that loader later delivers the XML.
        UserCommentManger.GetInstance().Init();
        FileDBManager.GetInstance().Init();
        ResourceConfigManager.instance.Init();
        UIResourceManager.instance.Init();
        //Singleton Init
        FenteDex.Singleton<CharacterVersionManager>.CreateInstance();
        T3StringManager.StringManagerParser.instance().Init();
        UILocalization.instance.Init();
        FenteDex.Singleton<PanelInfoManager>.GetInstance().Init();
        FenteDex.Singleton<FenteDex.BattleScoreUpManager>.GetInstance().Init();
        FenteDex.Singleton<ExpressionManager>.GetInstance().Init();
        FenteDex.Singleton<CGuideManager>.GetInstance().Init();
        FenteDex.Singleton<RankNewManager>.GetInstance().Init();
        FenteDex.Singleton<HelpPanelManager>.GetInstance().Init();
        FenteDex.Singleton<WeatherManager>.GetInstance().Init();
        FenteDex.Singleton<T3Network.DBRoot>.GetInstance().Init();
        FenteDex.Singleton<CMapManager>.GetInstance().Init();
        FenteDex.Singleton<WorldLevelManager>.GetInstance().Init();
        HeadBarInfoDataManager.instance.Init();
        FenteDex.Singleton<Common.MessageCodeMgr>.GetInstance().Init();
        FenteDex.Singleton<SheetManager>.GetInstance().Init();
        FenteDex.Singleton<FenteDex.VisualSlotManager>.GetInstance().Init();
        FenteDex.Singleton<DungeonManager>.GetInstance().Init();
        FenteDex.Singleton<PlayerMenuManager>.GetInstance().Init();
        FenteDex.Singleton<SkyFightManager>.GetInstance().Init();
        FenteDex.Singleton<ShowSthManager>.GetInstance().Init();
        FenteDex.Singleton<StateTipManager>.GetInstance().Init();
        FenteDex.Singleton<AutoBattleManager>.GetInstance().Init();
        FenteDex.Singleton<TeleportTriggerManager>.GetInstance().Init();
        FenteDex.Singleton<QuestMgrEx>.GetInstance().Init();
        // This is a plain assignment to a static delegate, not +=. Running Init again replaces the
        // handler rather than adding a second one.
        ExUIRichCommon.RichEventClickHandler = ClientCommon.OnRichEventClick;
        FenteDex.Singleton<NPCManager>.GetInstance();
        FenteDex.Singleton<GuideFx>.GetInstance().Init();
        PoolManager.Instance.Init();
        //CustomManager 
        FenteDex.Singleton<CustomManager>.GetInstance().Init();
        //初始化各种需要管理省电的 UGUI 管理类
        Ixlelia.Common.Utility.MonoBehaviourSingle<PowerSaving>.GetInstance().Init();

        Singleton<TeamManager>.GetInstance().Init();
        Singleton<GemSlotManager>.GetInstance().Init();
        Singleton<InviteManager>.GetInstance().Init();
        Singleton<PvPManager>.GetInstance().Init();
        Singleton<WorldBossManager>.GetInstance().Init();
        Singleton<SuperTradeManager>.GetInstance().Init();
        Singleton<CangQiongPKManager>.GetInstance().Init();
        Singleton<FashionAdvanceManager>.GetInstance().Init();
        Singleton<ChargeManager>.GetInstance().Init();
        Singleton<BattlefieldManager>.GetInstance().Init();
        Singleton<GoldenBagManager>.GetInstance().Init();
        Singleton<EquipSuggestionManager>.GetInstance().Init();
        Singleton<OpenUIManager>.GetInstance().Init();
        Singleton<ItemNoticeManager>.GetInstance().Init();
        Singleton<CAttackListManager>.GetInstance().Init();
        Singleton<DoorManager>.GetInstance().Init();
        Singleton<SummonBossManager>.GetInstance().Init();
        Singleton<RadarIconManager>.GetInstance().Init();
        Singleton<TipsManager>.GetInstance().Init();
        Singleton<GeneralRewardManager>.GetInstance().Init();
        Singleton<ChatManager>.GetInstance().Init();
        // ScriptsLoader is static and keeps a mInitMsgDone flag. ClearConfigData sets that flag
        // back to false, so a later Init pass meets the same flag state as a fresh start.
        ScriptsLoader.Init();
        Singleton<XiuxianManager>.GetInstance().Init();
        Singleton<SceneUiManager>.GetInstance().Init();
        Singleton<PushMsgManger>.GetInstance().Init();
        Singleton<BackLingQiManager>.GetInstance().Init();
        Singleton<ItemLayerManager>.GetInstance().Init();
        Singleton<LegacyCostManager>.GetInstance().Init();
        Singleton<GameUIEffectsManager>.GetInstance().Init();
        Singleton<ItemShowManager>.GetInstance().Init();
        Singleton<VipRewardManager>.GetInstance().Init();

        Singleton<MenuManager>.GetInstance().Init();
        Singleton<StrMgrEx>.GetInstance().Init();
        Singleton<MountManager>.GetInstance().Init();
        Singleton<AnswerManager>.GetInstance().Init();
        Singleton<StyleConfigManager>.GetInstance().Init();
        Singleton<SymbolManager>.GetInstance().Init();
        Singleton<CreatePlayerManager>.GetInstance().Init();
        Singleton<GuildManager>.GetInstance().Init();
        Singleton<AnimationConfigManager>.GetInstance().Init();
        Singleton<CRegionMapManager>.GetInstance().Init();
        Singleton<CBubbleSpeakManager>.GetInstance().Init();
        Singleton<CCinemaManager>.GetInstance().Init();
        Singleton<CEquipOperateManager>.GetInstance().Init();
        Singleton<PlotManager>.GetInstance().Init();
        Singleton<PetManager>.GetInstance().Init();
        Singleton<ActivityManager>.GetInstance().Init();
        Singleton<UIDynamicEffectManager>.GetInstance().Init();
        Singleton<UserAgreeManager>.GetInstance().Init();
        Singleton<NpcFunctionManager>.GetInstance().Init();
        Singleton<CClimbTowerManager>.GetInstance().Init();
        Singleton<RespawnManager>.GetInstance().Init();
        Singleton<BattleModule.MedicineManager>.GetInstance().Init();

        Singleton<TeamAIController>.GetInstance().Init();
        Singleton<AudioConfigManager>.GetInstance().Init();

        Singleton<WelfareManager>.GetInstance().Init();
        //装备图鉴
        Singleton<EquipAtlasManager>.GetInstance().Init();

        Singleton<UIController>.GetInstance().Init();

        //mapmark
        Singleton<MapMarkManager>.GetInstance().Init();

        Singleton<HelperManager>.GetInstance().Init();

        //7天登录
        Singleton<Activity7DaysManager>.GetInstance().Init();
        Singleton<FriendManager>.GetInstance().Init();

        //Scene Load Screen 
        Singleton<LoadSceneManager>.GetInstance().Init();
        ShareManager.GetInstance().Init();
        Singleton<SheetT3SortManager>.GetInstance().Init();

        Singleton<NpcAvaterManager>.GetInstance().Init();

        //pet
        Singleton<PetSkillAltasManager>.GetInstance().Init();

        //CommonTips
        Singleton<CommonTipsManager>.GetInstance().Init();
        Singleton<FxOpConfigManager>.GetInstance().Init();
        Singleton<BattleModule.KillAndDeadEffectManager>.GetInstance().Init();
        Singleton<AffrimManager>.GetInstance().Init();
        Singleton<MarryManager>.GetInstance().Init();
        Singleton<TitleManager>.GetInstance().Init();
        Singleton<TreasureMapManager>.GetInstance().Init();
        Singleton<HoldManager>.GetInstance().Init();

        Singleton<QuestionManager>.GetInstance().Init();
        Singleton<ConsignManager>.GetInstance().Init();

        //坐骑等级升級信息配置
        Singleton<MountInfoCfgManager>.GetInstance().Init();
        //Property配置管理
        Singleton<PropertyManager>.GetInstance().Init();
        // WareHouseManager is the one manager here set up through InitInvWarehouses instead of an
        // Init method.
        Singleton<WareHouseManager>.GetInstance().InitInvWarehouses();

        //pet
        Singleton<PetEmotionManager>.GetInstance().Init();
        Singleton<COfflineExpManager>.GetInstance().Init();
        Singleton<AchievementManager>.GetInstance().Init();
        Singleton<CMountTrainManager>.GetInstance().Init();
        Singleton<CNewVillageManager>.GetInstance().Init();
        Singleton<CLotteryManager>.GetInstance().Init();

        //职业转职管理类
        Singleton<CJobManager>.GetInstance().Init();

        //跨服组队缓存初始化
        Singleton<CrossGroupManager>.GetInstance().Init();
        Singleton<CStatueSettingManager>.GetInstance().Init();
        Singleton<CCouplePvPManager>.GetInstance().Init();

        //小地图控制
        Singleton<MiniClientControl>.GetInstance().Init();

        //时装之翼
        Singleton<CFashionWingManager>.GetInstance().Init();
        Singleton<BambooManager>.GetInstance().Init();
        Singleton<CInteractionManager>.GetInstance().Init();
        //钓鱼
        Singleton<CFishingManager>.GetInstance().Init();

        Singleton<FenteDex.ILucky99Manager>.GetInstance().Init();
        SlotMachineManager.GetInstance().Init();
        //伙伴
        Singleton<MagicPetManager>.GetInstance().Init();
    }

    /// <summary>
    /// Runs a separate batch from Init. It initialises more managers, builds DungeonManager's lists
    /// through InitAllListBySheetEx, starts audio, and sets chat channel open states.
    /// DungeonManager and ChatManager also receive Init calls inside Init.
    /// </summary>
    public void ConfigLoaded()
    {
        Singleton<TeamPvEManager>.GetInstance().Init();
        Singleton<VipManager>.GetInstance().Init();
        Singleton<BattlefieldManager>.GetInstance().Init();
        Singleton<ScoresManager>.GetInstance().Init();
        Singleton<PlayerInvManager>.GetInstance().Init();

        Singleton<PetEquipManager>.GetInstance().Init();
        //init battles list by sheetex
        Singleton<DungeonManager>.GetInstance().InitAllListBySheetEx();

        Singleton<AudioManager>.GetInstance().InitAudio();
        Singleton<ChatManager>.GetInstance().SetChannelOpenStatus();
    }
    /// <summary>
    /// 当返回登陆界面时的卸载
    /// </summary>
    public void Free()
    {
        // Tear-down order is static data, then system/session data, then configuration data.
        // ClearSysData also runs the scene-level clear and the memory release through
        // ConnectedInScence, so assets are unloaded before the configuration data is dropped.
        ClearStaticData();
        ClearSysData();
        ClearConfigData(true);
    }
    /// <summary>
    /// 清静态数据
    /// </summary>
    public void ClearStaticData()
    {
        // Frees the login, teleport-trigger, bubble-speak and guide managers. The guide manager is
        // also skipped and cleared in ClearSysData, which Free runs right after this.
        FenteDex.Singleton<FenteDex.LoginManager>.GetInstance().Free();
        FenteDex.Singleton<FenteDex.TeleportTriggerManager>.GetInstance().Free();
        FenteDex.Singleton<FenteDex.CBubbleSpeakManager>.GetInstance().Free();
        //guide
        FenteDex.Singleton<CGuideManager>.GetInstance().Free();
    }

    /// <summary>
    /// 卸载返回登陆界面时卸载静态数据
    /// </summary>
    /// <param name="bExit">退出游戏？</param>
    public void ClearConfigData(bool bExit = false)
    {
        // All open windows are removed before the resource, UI-resource and localisation managers
        // are cleared. These instance properties can be null, so each one is checked before use.
        if (GameUIManager.instance != null)
        {
            GameUIManager.instance.RemoveAllWindow();
        }
        if (ResourceConfigManager.instance != null)
        {
            ResourceConfigManager.instance.Clear();
        }

        if (UIResourceManager.instance != null)
        {
            UIResourceManager.instance.Clear();
        }

        if (UILocalization.instance != null)
        {
            UILocalization.instance.Clear();
        }
        // Drops the data held by the config loader. Config-driven managers such as
        // UserCommentManger only get fresh data once the loader runs its registered callbacks
        // again.
        Singleton<ConfigLoaderManager>.GetInstance().ClearAllConfigData();
        FileDBManager.GetInstance().Reset();
        FenteDex.Singleton<UnZipFileManager>.GetInstance().Clear();
        Singleton<T3Network.DBRoot>.GetInstance().Clear();

        Singleton<CharacterVersionManager>.GetInstance().Clear();

        //解协议
        Singleton<Common.MessageCodeMgr>.GetInstance().Clear();

        Singleton<DungeonManager>.GetInstance().Clear();
        Singleton<CAttackListManager>.GetInstance().Clear();
        if (Singleton<SheetManager>.GetInstance() != null)
        {
            Singleton<SheetManager>.GetInstance().Clear();
        }
        //主角技能缓存
        Singleton<FenteDex.VisualSlotManager>.GetInstance().Clear();

        //ConfigXmlManager
        Singleton<T3Network.DBXMLManager>.GetInstance().Clear();
        Singleton<T3Network.DBRoot>.GetInstance().Clear();

        // Puts ScriptsLoader's static flag back to false. Init calls ScriptsLoader.Init again on
        // the next pass.
        ScriptsLoader.mInitMsgDone = false;
        Singleton<GameStateManager>.GetInstance().Reset();

        Singleton<ActivityManager>.GetInstance().Clear();
        Singleton<TeamPvEManager>.GetInstance().Clear();
        Singleton<PlotManager>.GetInstance().Free();

        Singleton<UIDynamicEffectManager>.GetInstance().Clear();
        Singleton<COfflineExpManager>.GetInstance().Clear();
        Singleton<AchievementManager>.GetInstance().Clear();
        Singleton<WelfareManager>.GetInstance().Clear();
        Singleton<GuildManager>.GetInstance().Clear();
    }

    /// <summary>
    /// Clears per-session gameplay state. The guide, UI state and pending client events are cleared
    /// first, then every entity is removed. Next comes the scene-level clear, which also forces a
    /// garbage collection. After that, the remaining feature managers drop their data.
    /// </summary>
    public void ClearSysData()
    {
        //guide
        Singleton<CGuideManager>.GetInstance().Skip();
        // Skip is called on the guide manager before Clear on the same instance.
        Singleton<CGuideManager>.GetInstance().Clear();
        GameUIManager.instance.ClearUIState();
        Singleton<ClientEventManager>.GetInstance().ClearProcessEvent();

        // This removes every entity, including the player's own. So when ConnectedInScence runs
        // next, GetUserEntity can return null, and its null check covers exactly that case.
        Singleton<EntityManager>.GetInstance().RemoveAllEntity();
        // Called with the default dungeonChanged = false.
        ConnectedInScence();
        Singleton<T3Network.DBRoot>.GetInstance().ClearBranch(1L, false);
        Singleton<DungeonManager>.GetInstance().ResetDungeonManager();
        Singleton<FriendManager>.GetInstance().Clear();
        Singleton<FriendChatManager>.GetInstance().ReturnLoginClear();
        VItemManager.GetInstance().Clear();
        FenteDex.Singleton<CMapManager>.GetInstance().Clear();
        Singleton<CCampManager>.GetInstance().Clear();
        Singleton<TitleManager>.GetInstance().Clear();
        UIResourceManager.instance.ReturnLoginClearAtlas();
        Singleton<EquipSuggestionManager>.GetInstance().Clear();
        Singleton<GemSlotManager>.GetInstance().Clear();
        Singleton<GroupManager>.GetInstance().Clear();
        Singleton<ShilianRushManager>.GetInstance().Clear();

        //清空角色Spawn动作记录
        Singleton<CharacterSpawnManager>.GetInstance().ClearAll(Singleton<GameClient>.GetInstance().MapID);
        Singleton<SpawnDataManager>.GetInstance().Clear(Singleton<GameClient>.GetInstance().MapID);
        // PoolManager.Instance can be null here, so the cache clear is guarded.
        if (PoolManager.Instance != null)
        {
            PoolManager.Instance.ClearAllCache(true);
        }

        Singleton<DungeonRushManager>.GetInstance().Reset();
        Singleton<ChatManager>.GetInstance().Reset();

        //InviteManager
        Singleton<InviteManager>.GetInstance().Clear();
        Singleton<PvPManager>.GetInstance().Clear();
        Singleton<DungeonTeammateInfoManager>.GetInstance().clear();
        Singleton<PlayerMenuManager>.GetInstance().Clear();

        //WorldBoss活动逻辑清理
        Singleton<WorldBossManager>.GetInstance().Clear();
        Singleton<IMBattleManager>.GetInstance().Clear();
        Singleton<SkyFightManager>.GetInstance().Clear();
        Singleton<AttackModeManager>.GetInstance().Clear();
        //交易清理
        Singleton<SuperTradeManager>.GetInstance().Clear();
        //苍穹之战
        Singleton<CangQiongPKManager>.GetInstance().Clear();
        //时装进阶
        Singleton<FashionAdvanceManager>.GetInstance().Clear();
        //组队清理
        Singleton<TeamManager>.GetInstance().Clear(false);
        Singleton<BattleScoreChange>.GetInstance().Clear();
        Singleton<ItemCombineListSheet2Manager>.GetInstance().ClearData();
        // Resets a static flag directly. It is separate from the AutoBattleManager singleton
        // instance that Init set up.
        AutoBattleManager.IsAutoBattle = false;
        Singleton<BattleScoreUpManager>.GetInstance().SetShowState(false);
        Singleton<QuestMgrEx>.GetInstance().Clear();

        Singleton<BattlefieldManager>.GetInstance().Clear();

        //角色形象管理类
        Singleton<FenteDex.AvatarManager>.GetInstance().Reset();
        Singleton<FenteDex.CAvatarManager>.GetInstance().Reset();

        //GoldenBag
        Singleton<GoldenBagManager>.GetInstance().OnClear();

        VoiceManager.instance.Reset();

        Singleton<UIController>.GetInstance().Clear();
        Singleton<TeamPvEManager>.GetInstance().Reset();
        Singleton<CAttackListManager>.GetInstance().Reset();
        Singleton<DoorManager>.GetInstance().Clear();
        Singleton<SummonBossManager>.GetInstance().Clear();
        Singleton<CrossGroupManager>.GetInstance().Free();
        Singleton<ChargeManager>.GetInstance().Clear();
        Singleton<ActivityManager>.GetInstance().ClearData();
        Singleton<GuildManager>.GetInstance().ClearData();
        Singleton<TeamAIController>.GetInstance().Clear();

        Singleton<CCinemaManager>.GetInstance().ClearSysData();
        Singleton<HelperManager>.GetInstance().Clear();
        Singleton<Activity7DaysManager>.GetInstance().ClearSysData();

        Singleton<RankNewManager>.GetInstance().Clear();

        Singleton<NewCharInfoManager>.GetInstance().clear();
        Singleton<CommonTipsManager>.GetInstance().Free();
        Singleton<FashionAdvanceManager>.GetInstance().ResetInfo();
        //装备磨砺相关
        Singleton<CEquipFixManager>.GetInstance().Clear();
        Singleton<MountManager>.GetInstance().Clear();
        //飞行器材料list清理
        Singleton<MoneyManger>.GetInstance().ClearData();
        //背包缓存清理
        Singleton<PlayerInvManager>.GetInstance().ClearData();
        //宠物缓存清理
        Singleton<PetManager>.GetInstance().ClearPetInfo();
        //婚礼缓存清理
        Singleton<MarryManager>.GetInstance().ClearMaryyInfo();
        Singleton<CRegionMapManager>.GetInstance().Clear();
        // Writes the guild manager's public field directly, outside its ClearData call just above.
        Singleton<GuildManager>.GetInstance().m_IsOpenGuildPanel = false;

        //器魂镶嵌
        Singleton<CEquipRuneManager>.GetInstance().Clear();
        //器魂背包
        Singleton<PlayerInvManager>.GetInstance().Clear();
        Singleton<COfflineExpManager>.GetInstance().ClearData();
        Singleton<WelfareManager>.GetInstance().ClearData();
        Singleton<VipManager>.GetInstance().ClearData();

        Singleton<CJobManager>.GetInstance().Clear();

        //Clear State List
        Singleton<StateTipManager>.GetInstance().ClearList();
        Singleton<BattleModule.SkillManager>.GetInstance().ClearSkillList();

        //Pet
        Singleton<CPetBattleManager>.GetInstance().ClearData();

        Singleton<PetEquipManager>.GetInstance().Clear();
        Singleton<CCouplePvPManager>.GetInstance().ClearData();

        Singleton<CFashionWingManager>.GetInstance().Clear();

        Singleton<NpcFunctionManager>.GetInstance().ClearData();
        Singleton<HornInfomationManager>.GetInstance().ClearHornContentList();

        Singleton<BambooManager>.GetInstance().Clear();
        Singleton<OpenUIManager>.GetInstance().ClearLogicData();
        Singleton<CBubbleSpeakManager>.GetInstance().Clear();
        Singleton<CQuestionnaireManager>.GetInstance().Clear();

        //clear SlotMachine info
        SlotMachineManager.GetInstance().Clear();

        Singleton<XinFaManager>.GetInstance().Clear();

        //ClientEvent
        Singleton<CClientEventFactory>.GetInstance().Clear();
        //伙伴
        Singleton<MagicPetManager>.GetInstance().Clear();
    }

    /// <summary>
    /// 退出场景时执行
    /// </summary>
    public void ConnectedInScence(bool dungeonChanged = false)
    {
        // dungeonChanged is only forwarded to DungeonManager.ConnectedInScence; no other call here
        // uses it. Inside ClearSysData this method runs with false.
        T3StringManager.StringManagerClient.instance().Reset();
        // Unlike RemoveAllEntity in ClearSysData, this keeps the user entity. That is why the
        // user's battle data is then cleared explicitly instead of the entity being dropped.
        Singleton<EntityManager>.GetInstance().RemoveAllEntityNotUser(false);
        Singleton<CharacterSpawnManagerEx>.GetInstance().Clear();
        UserEntity ue = EntityManager.GetInstance().GetUserEntity();
        if (ue != null)
        {
            ue.ClearBattleData();
        }
        NewComerFoundationManager.GetInstance().ClearNewComerFoundationData();
        Singleton<DungeonRushManager>.GetInstance().ConnectedInScence();
        Singleton<TeamPvEManager>.GetInstance().Reset();

        DungeonManager.GetInstance().ConnectedInScence(dungeonChanged);
        Singleton<StateTipManager>.GetInstance().Reset();
        Singleton<EntityVisibilityManager>.GetInstance().Clear();

        Singleton<AnnounceNoticeManagerEx>.GetInstance().Clear();
        Singleton<TeamManager>.GetInstance().Clear(true);

        Singleton<QuestMgrEx>.GetInstance().Clear();

        Singleton<ActivityManager>.GetInstance().ResetClearData();
        Singleton<WorldLevelManager>.GetInstance().Clear();
        // AffrimManager is re-initialised here rather than cleared, so it starts each scene from
        // its Init state.
        Singleton<AffrimManager>.GetInstance().Init();
        Singleton<HoldManager>.GetInstance().HoldInterrupt();

        Singleton<CEquipFixManager>.GetInstance().Clear();
        Singleton<BambooManager>.GetInstance().Clear();
        // Runs last, after all scene data above has been released, so the unloading and collection
        // can reclaim it.
        ReleaseMomory();
    }
    //memory
    public void ReleaseMomory()
    {
        // Resources.UnloadUnusedAssets returns an AsyncOperation that is not awaited here, so
        // unloading can still be running when GC.Collect forces a full collection. Both steps are
        // costly and can stall the frame.
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }
}
