/*
 * Holds shared settings as strings, numbers, vectors and colors: package folders and suffixes, UI
 * panel names, sprite and atlas names, inline label-image markup, config file names and item
 * colors, plus a small registry that maps aliases to paths. Const members are fixed when the code
 * is compiled. The static fields further down are set at runtime in the order they appear and any
 * caller can reassign them. The static constructor builds bundle and panel paths from the root,
 * folder, name and suffix values and stores them in the shared PathFinder dictionary through
 * RegisterPath. GetPath reads them back by alias. Because PathFinder's own initializer runs before
 * the constructor body, the constructor always finds an empty dictionary ready to fill.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Not static, but it has no instance fields, so every member is reached as PkgSetting.Member and
/// an instance adds nothing to the shared static state. Reading a const member never runs the
/// static constructor, because the compiler copies const values into the calling code. The first
/// read of a static field, a call to RegisterPath or GetPath, or the first instance created does
/// run it.
/// </summary>
public class PkgSetting
{
    /// abundle
    public const string AssetBundleSimpleSuffix = ".ab";
    /// 后缀
    public const string PkgSuffix = ".assetbundle";
    /// 后缀
    public const string PkgSceneSuffix = ".scene";
    /// 包根目录
    public const string PkgRootPath = "Data";
    /// 这个是游戏配置的的后缀
    public const string PkgConfigSuffix = ".xml";
    /// 分割符
    public const string Separator = "/";

    /// 包图标目录
    public const string Path4Icon = "GUI/Icon";
    /// 界面后缀
    public const string PkgUISuffix = ".asset";
    /// 包场景目录
    public const string PkgScenePath = "scene";
    /// 界面目录
    public const string Path4UI = "gui";
    /// 场景目录
    public const string Path4GameCfg = "game";
    /// 粒子
    public const string PkgParticle = "particle";
    /// 声音
    public const string PkgAudio = "audio";
    /// 人物
    public const string PkgCharacter = "character";
    /// 静态物品
    public const string PkgObject = "object";
    /// 基础场景
    public const string PkgBasic = "basic";
    /// 方块
    public const string PkgBlock = "block";
    /// 地形贴图
    public const string PkgMat = "mat";
    //裁剪背景
    public const string PkgCinema = "cinema";

    /// <summary>
    /// The static PkgLoadingDataName further down is initialized from this constant, so both read
    /// "loading" until that static field is reassigned. Reassigning it never changes this const.
    /// </summary>
    public const string PkgLoading = "loading";

    public const string PkgEmptyScene = "LoadEmpty";

    /// 客户端版本文件路径
	public const string PkgClientVersion = "Assets/Arts/version.xml";

    /// 客户端资源文件列表配置文件路径
	public const string PkgResourceList = "Assets/Arts/FileList_Android.xml";

    /// 默认语音与音量配置文件路径
    public const string PkgDefaultAudioFile = "Assets/3rds/NGUIEX/default_Audio.xml";

    /// 客户端资源文件列表->文件目录1
	public const string PkgResourceFolder1 = "Assets/Arts";

    /// 客户端资源文件列表->文件目录2
    public const string PkgResourceFolder2 = "Assets/Scenes";

    /// 客户端资源文件列表->文件目录3
    public const string PkgResourceFolder3 = "Assets/Audio";

    /// 客户端资源文件列表->文件目录4
    public const string PkgResourceFolder4 = "Assets/Shaders";

    /// 客户端资源文件列表->文件目录5
    public const string PkgResourceFolder5 = "Assets/ArtsExport";

    /// <summary>
    /// The PkgResource_ group holds bare names with no folder or extension, unlike the Assets/...
    /// paths above. They sit beside PkgResourceList, whose value is a path ending in .xml, and each
    /// of the six strings is distinct.
    /// </summary>
    public const string PkgResource_FileList = "FileList";

    public const string PkgResource_File = "File";

    public const string PkgResource_FileName = "FileName";

    public const string PkgResource_FilePath = "FilePath";

    public const string PkgResource_FileMD5 = "FileMD5";
    public const string PkgResource_TimeDate = "TimeDate";

    ///裁剪背景
    public const string PkgResourceCinemaFolder = "Assets/Arts/cinema/res";

    // 图片找非泡点石
    public const string LabelImageSummonStone = "";
    /// Android包文件夹
    public const string PkgDataFolder = "DataAndroid";

    /// <summary>
    /// The value equals the name of Unity's special StreamingAssets folder. It is a bare folder
    /// name with no Assets/ prefix and no slash, so joining it to another path needs a separator
    /// such as Separator.
    /// </summary>
    public const string PkgStreamingAssets = "StreamingAssets";

    /// <summary>
    /// A full file name with its extension already included, so no suffix constant needs to be
    /// added to it.
    /// </summary>
    public const string PkgWelcomVideoName = "T3SS.mp4";

    /// <summary>
    /// PkgTimeLinePackConfig and PkgTimeLineJson share the stem "TimeLineJson". This one adds
    /// "Path" before the .config extension, so all three values are distinct strings.
    /// </summary>
    public const string PkgTimeLineClassConfig = "TimeLineJsonPath.config";

    public const string PkgTimeLinePackConfig =  "TimeLineJson.config";

    /// <summary>
    /// Has no extension, unlike the two .config names just above. It is exactly the stem of
    /// PkgTimeLinePackConfig.
    /// </summary>
    public const string PkgTimeLineJson = "TimeLineJson";
    #region AssetBundle资源名

    /// 物品模板表
    public const string NameSheetItem = "sitem";
    public const string NameSheetBrick = "sbrick";	//方块
    public const string NameSheetOther = "other";

    //战斗包
    public const string NameBattleCfg = "battlecfg";

    /// <summary>
    /// The NameUI values in this region are capitalised single words. The panel names after the
    /// region are lower-case snake_case, so the two groups never share a string.
    /// </summary>
    public const string NameUIWindow = "Window";
    public const string NameUIIcon = "Icon";
    // 返回按钮
    public const string NameUIBackButton = "BackButton";
    // 主角
    public const string NameUIPlayer = "Player";
    /// <summary>
    /// Ends in an underscore, so a number appended directly needs no extra separator. For example,
    /// "Button_" + 2 gives "Button_2".
    /// </summary>
    public const string NameUIButtonNoIndex = "Button_";
    #endregion	//AssetBundle资源名

    // UI
	public const string NameUIEquipBackground	= "equip_background_panel";         //装备界面根节点
    /// <summary>
    /// The equipment panel values follow the form equip_, then a word, then _panel. The rune and
    /// god-change entries below break this form with fuwen_change_panel, fuwen_detail_panel and
    /// godequipchange_panel.
    /// </summary>
    public const string NameUIEquipUpgrade = "equip_upgrade_panel";             //装备强化界面
    public const string NameUIEquipProduce = "equip_produce_panel";             //装备锻造界面
    public const string NameUIEquipIdentify = "equip_identify_panel";           //装备铸魂界面
	public const string NameUIEquipBaptize = "equip_baptize_panel";             //神兵洗炼界面
    public const string NameUIEquipResolve	= "equip_resolve_panel";            //装备分解界面
    public const string NameUIEquipInherit	= "equip_inherit_panel";            //装备继承界面
    /// <summary>
    /// 装备修理界面
    /// </summary>
    public const string NameUIEquipFixPanel = "equip_repair_panel";

    public const string NameUIEquipUpgradeTip = "equip_upgrade_tip_panel";
    public const string NameUIEquipRune = "fuwen_change_panel";
    public const string NameUIEquipRuneDetail = "fuwen_detail_panel";
    public const string NameUIEquipGodChange = "godequipchange_panel";
    public const string NameUIEquipFumo = "equip_fumo_panel";
    //界面配置信息 名字
    public const string NameUIQuestPanel = "task_panel";				//任务
    public const string NameUIPanelNPC = "task_talk_panel";				//NPC

    /// <summary>
    /// 法宝训妖
    /// </summary>
    public const string NameUIFabaoPanel = "fabao_panel";
    public const string NameUIFabaoColloctPanel = "fabao_collect_panel";
    public const string NameUIMaterial = "choose_material_panel";
    public const string NameUIChangeTalent = "change_talent_panel";
    public const string NameUIUpGradePanel = "fabao_upgrade_panel";
    /// <summary>
    /// The value is "fabao_resolve_panel", a different string from NameUIEquipResolve's
    /// "equip_resolve_panel", so the two resolve screens never share a key.
    /// </summary>
    public const string NameUIResolve = "fabao_resolve_panel";

    public const string NameUIExchange = "exchange_panel";

    /// <summary>
    /// Of all the panel names here, the static constructor registers only login_panel,
    /// char_create_panel and the Gray asset in PathFinder. GetPath(NameUIMainInterface), and
    /// GetPath for most other panel names, therefore returns null until RegisterPath is called for
    /// them.
    /// </summary>
    public const string NameUIMainInterface = "main_interface_panel";	        //主界面根节点
    public const string NameUIMenu	 = "menu_panel";                            //主菜单界面
    public const string NameUIHead = "head_panel";                              //角色头像信息状态界面
    public const string NameUITaskTracking = "quest_tracking_panel";            //主界面上的的任务信息
    public const string NameUIRadar	= "radar_panel";                            //雷达信息界面
    public const string NameUIRocker	= "rocker_panel";                       //摇杆界面
    public const string NameUIBattleInterface = "battle_interface_panel";       //战斗界面上的UI
    public const string NameUIRecord = "yuyin_send_panel";                      //录制语音消息界面
    public const string NamePhotograph = "photograph_panel";                    //拍照界面
    public const string NameUIJewel = "jewel_panel";                            //镶嵌宝石根节点界面
    public const string NameUISpeedyBuy = "speedy_buy_panel";                   //快速购买材料界面
    public const string NameUICompose = "compose_panel";                        //宝石合成

    public const string NameUINum = "num_panel";

    public const string NameUIQuickComposeGem = "quick_compose_panel";          //宝石快速合成界面

    public const string NameUIPackagePanel = "package_panel";                   //背包界面
    #region 角色属性
    public const string NameUIProBgPanel = "property_background_panel";         //角色属性根节点界面
    public const string NameUIProAttPanel = "property_attribute_panel";         //属性界面
    public const string NameUIXinFaPanel = "property_xinfa_panel";              //心法界面
    public const string NameUIMeridianPanel = "property_jingmai_panel";         //经脉界面
    public const string NameUIProPertyPanel = "property_property_panel";        //属性面板界面
    public const string NameUIProTitlePanel = "property_title_panel";           //称号界面
    public const string NameUIProSkillPanel = "property_skill_panel";           //技能界面
    public const string NameUIProFashionPanel = "property_fashion_panel";       //时装界面
    public const string NameUIProTalentPanel = "property_talent_panel";         //天赋界面
    #endregion

    public const string NameUICommonTipsPanel = "common_tips_panel";            //通用提示界面

    /// <summary>
    /// 选择技能界面
    /// </summary>
    public const string NameUISkillSelectPanel = "skill_select_panel";

    /// <summary>
    /// 战斗界面选择宠物出战
    /// </summary>
    public const string NameUIPetBattleSelectPanel = "pet_battleselect_panel";
    /// <summary>
    /// 装备续费界面
    /// </summary>
    public const string NameUIEquipmentRenewPanel = "xufei_panel";
    public const string NameUIEquipSuitPanel = "equip_suitsx_panel";    //装备套装界面

    public const string NameUISelectItems = "item_sell_panel";          //卖东西！！！

    /// <summary>
    /// 副本界面
    /// </summary>
    public const string NameUIFubenPanel = "fuben_panel";       // 副本主界面

    /// <summary>
    /// 战场信息界面
    /// </summary>
    public const string NameUIBattleInfoPanel = "battle_info_panel";

    /// <summary>
    /// 扫荡界面
    /// </summary>
    public const string NameUIWipePanel = "wipe_panel1";

    /// <summary>
    /// 星星奖励界面
    /// </summary>
    public const string NameUIStarAwardPanel = "star_award_panel";

    /// <summary>
    /// 战斗统计界面
    /// </summary>
    public const string NameUIBattleSummaryPanel = "battle_summary_panel";

    /// <summary>
    ///  副本统计界面
    /// </summary>
    public const string NameUIPanelDungeonStat = "fuben_statistics_panel";

    /// <summary>
    /// 选择角色界面
    /// </summary>
    public const string NameUISelectChar = "char_select_panel";

    /// <summary>
    /// 创建角色界面
    /// </summary>
    public const string NameUICreatePlayer = "char_create_panel";

    /// <summary>
    /// 登陆界面
    /// </summary>
    public const string NameUILogin = "login_panel";

    /// <summary>
    /// 服务器列表界面
    /// </summary>
    public const string NameUIServerList = "server_list_panel";

    /// <summary>
    /// 血量低提示界面
    /// </summary>
    public const string NameUIHpLowPromptPanel = "hp_low_prompt_panel";

    /// <summary>
    /// 宠物参战界面
    /// </summary>
    public const string NameUIPetBackPanel = "pet_background_panel";
    /// <summary>
    /// 宠物属性
    /// </summary>
    public const string NameUIPetAttributePanel = "pet_attribute_panel";
    /// <summary>
    /// 宠物培养界面
    /// </summary>
    public const string NameUIPetTrainPanel = "pet_train_panel";
    /// <summary>
    /// 宠物技能界面
    /// </summary>
    public const string NameUIPetSkillPanel = "pet_skill_panel";
    public const string NameUIPetFreeTipPanel = "pet_free_tip_panel";   //免费宠物提示界面界面
    public const string NameUIPetRenamePanel = "pet_rename_panel";      //修改宠物名字界面
    public const string NameUIPetBackExPanel = "pet_back_panel";        //宠物参战培养界面
    public const string NameUIPetGrowPanel = "pet_grow_panel";          //宠物成长
    public const string NameUIPetLevelPanel = "pet_level_panel";        //宠物培养
    public const string NameUIPetGuardPanel = "pet_guard_panel";        //宠物守护
    public const string NameUIPetBookPanel = "pet_book_panel";          //宠物图鉴

    /// <summary>
    /// 宠物生活界面
    /// </summary>
    public const string NameUIPetLifePanel = "pet_life_panel";

    public const string NameUIPetSkillLearnPanel = "pet_get_skill_panel";       //宠物学习技能
    public const string NameUIPetSkillPickPanel = "pet_pick_skill_panel";       //宠物技能挑选
    public const string NameUIPetReplacePanel = "pet_replace_panel";            //宠物放生界面
    public const string NameUIPetTransSelectPanel = "pet_select_trans_panel";   //宠物培养选择界面
    public const string NameUIPetEquipPanel = "pet_equip_panel";                //宠物装备
    /// <summary>
    /// Pet panel values mostly begin with pet_, but this one is tips_petequip_panel. A prefix test
    /// for "pet_" would not match it.
    /// </summary>
    public const string NameUIPetEquipTipPanel = "tips_petequip_panel";         //宠物装备提示页面
    /// <summary>
    /// 宠物进化界面
    /// </summary>
    public const string NameUIPetChangePanel = "pet_change_panel";
    public const string NameUIPetEquipReplacePanel = "pet_equip_replace_panel"; //宠物替换装备界面
    public const string NameUIPetPreviewPanel = "pet_preview_panel";            //宠物Boss战挑战面板宠物装备预览界面
    /// <summary>
    /// The value pet_add_panel differs from NameUIPetGrowPanel's pet_grow_panel, so the two entries
    /// do not collide even though their field names are alike.
    /// </summary>
    public const string NameUIPetGrowthPanel = "pet_add_panel";                 //宠物加点界面

    //公会界面
    public const string NameUIGuildBackgroundlPanel = "guild_background_panel";       //公会全局背景界面
    public const string NameUIGuildDetailPanel = "guild_detail_panel";                //公会简介界面
    public const string NameUIGuildEstablishPanel = "guild_establish_panel";          //公会创建界面
    public const string NameUIGuildGeneralPanel = "guild_general_panel";              //公会主面板
    public const string NameUIGuildJoinPanel = "guild_join_panel";                    //公会加入界面
    public const string NameUIGuildJournalPanel = "guild_journal_panel";              //公会日志界面
    public const string NameUIGuildLevelupPanel = "guild_levelup_panel";              //公会升级界面
    public const string NameUIGuildMemberApplyPanel = "guild_member_apply_panel";      //公会玩家申请界面
    public const string NameUIGUildMembersControlPanel = "guild_members_control_panel";//公会成员管理界面
    public const string NameUIGuildMembersPanel = "guild_members_panel";              //公会成员界面
    public const string NameUIGuildPresidentChangePanel = "guild_president_change_panel";  //公会会长更换界面
    public const string NameUIGuildSearchPanel = "guild_search_panel";                //公会搜索界面
    public const string NameUIGuildDonationPanel = "guild_donation_panel";            //公会捐献界面
    public const string NameUIGuildMemberstipsPanel = "guild_members_tips_panel";     //公会成员提示界面
  
    /// <summary>
    /// Sits among the guild names but its value uses the player_ prefix. It is still distinct from
    /// player_background_panel and the other player_ values further down.
    /// </summary>
    public const string NameUIPlayerMenuPanel = "player_menu_panel";                  //玩家详细信息界面

    public const string NameUIGuildPayPanel = "guild_pay_panel";                    //再次捐献界面
    public const string NameUIGuildBuildingPanel = "guild_building_panel";          //功能建筑界面
    public const string NameUIGuildBuildingLevelupPanel = "guild_building_levelup_panel";    //功能升级界面
    public const string NameUIGuildSkillStudyPanel = "guild_skill_study_panel";             //公会技能学习界面
    public const string NameUIGuildSkillResearchPanel = "guild_skill_research_panel";       //公会技能升级界面
    //公会代币系统
    public const string NameUIGuildSupplicationPanel = "guild_supplication_panel";          //公会祈福界面
	//城堡争夺
    public const string NameUIGuildChateauPanel = "guild_chateau_panel";  //公会城堡界面
    public const string NameUIGuildDrinkPanel = "guild_drink_panel";                        //公会设宴界面
    /// <summary>
    /// Unlike the guild_ values around them, these two carry no guild_ prefix.
    /// new_bidding_time_panel further down is a separate string from bidding_time_panel.
    /// </summary>
    public const string NameUIGuildBiddingPanel = "bidding_time_panel";             //攻防战投标时间界面
    public const string NameUIGuildBidTipPanel = "bidding_panel";                   //攻防战投标界面

    //乱斗决
    public const string NameUIMeleeBattlePanel = "melee_battle_panel";             //帮会乱斗界面

    public const string NameUIGuildActivityPanel = "guild_activity_panel";        //帮会活动界面
    public const string NameUIXianfuSummaryPanel = "bangpai_summary_panel";       //先付结算界面
    public const string NameUIGuildSettingPanel = "guild_setting_panel";          //公会设置界面

    public const string NameUIGuildOtherPanel = "guild_other_panel";             //公会其他功能界面
    //公会仓库界面
    public const string NameUIGuildStorePanel = "guild_warehouse_panel";        //帮会仓库界面
    public const string NameUIGuildSendItemPanel = "guild_give_panel";          //帮会赠送界面
    
    //公会红包
    public const string NameUIInputPanel = "input_panel";
    /// <summary>
    /// Both red-bag values use hb inside the name. NameUIInputPanel just above is the plain
    /// input_panel, distinct from NameUINBInput's input_num_panel.
    /// </summary>
    public const string NameUIGuildGiveRedBagPanel = "guild_hbgive_panel";      //给红包
    public const string NameUIGuildGetRedBagPanel = "guild_hbopen_panel";       //抢红包

    // 竞技场主界面
    public const string NameUIArenaPanel = "arena_panel";
    // 结算界面
    public const string NameUIArenaSummaryPanel = "arena_summary_panel1";

    /// <summary>
    /// 玩家PK面板
    /// </summary>
    public const string NameUIPlayerPKPanel = "player_pk_panel";

    /// 故事界面
    public const string NameUIStory = "story_panel";
    //故事界面的加载界面
    public const string NameUIStoryLoading = "story_loading_panel";

    /// 谈话界面
    public const string NameUITalk = "talk_panel";

    /// 采集界面
    public const string NameUICollect = "collect_panel";
    public const string NameUIUseItemPanel = "use_item_panel";   //使用物品的界面

    // 奖励飞走界面
    public const string NameUIAwardTipsPanel = "award_tips_panel";

    // 坐骑父界面
    public const string NameUIMountBasePanel = "mount_panel";

    // 坐骑属性界面
    public const string NameUIMountAttributePanel = "mount_attribute_panel";

    // 坐骑符文界面
    public const string NameUIMountRunesPanel = "mount_runes_panel";

    // 坐骑幻化
    public const string NameUIMountIllusionPanel = "mount_illusion_panel";

    // 升级符文界面
    public const string NameUIMountRunesUpgradePanel = "feijian_fuwen_level_panel";

    // 玩家坐骑展示界面
    public const string NameUIPlayerMountPanel = "player_feijian_panel";

    // 坐骑星魂界面
    public const string NameUIMountStarPanel = "mount_star_panel";

    // 星魂转换界面
    public const string NameUIMountStarExchangePanel = "xinghun_zhuanhuan_panel";

    // 星魂升级
    public const string NameUIMountStarUpgradePanel = "xinghun_shengji_panel";

    // 星魂转换选择界面
    public const string NameUIMountStarSelectPanel = "xinghun_select_panel";

    // 商场界面（主界面）
    public const string NameUIMallPanel = "mall_panel";

    // 天机商店（障天录）
    public const string NameUIStorePanel = "store_panel";

    // 商场界面（购买界面）
    public const string NameUIStoreBuyPanel = "buy_panel";

    // 交易界面
    public const string NameUISuperBuyPanel = "mallbuy_panel";
    /// <summary>
    /// Pairs with NameUISuperBuyPanel's mallbuy_panel. Each is a single word before _panel, unlike
    /// mall_panel and buy_panel above, so none of the four are equal.
    /// </summary>
    public const string NameUIMallSellPanel = "mallsell_panel";

    // 积分兑换界面
    public const string NameUIExchangeShopPanel = "exchange_shop_panel";

    // 积分兑换坐骑
    public const string NameUIExchangeMountPanel = "exchange_mount_panel";

    // 多人模式介绍
    public const string NameUIEquipDungeonPanel = "muti_dungeon_panel";

    // 系统提示界面（带Title的，半透明的 Tooltip）
    public const string NameUISkillTips = "skill_tips_panel";

    /// <summary>
    /// 装备建议界面
    /// </summary>
    public const string NameUIPanelEquipSuggestion = "equip_suggestion_panel";

    // 系统提示界面（Tooltip）
    public const string NameUIToolTipEx = "tips_panel";
    public const string NameUIPanelRespawn = "resurrection_panel";

    /// <summary>
    /// 高级宠物提示  
    /// </summary>
    public const string NameUIPetTipsExPanel = "pet_tips_ex_panel";

    /// <summary>
    /// 符文解释
    /// </summary>
    public const string NameUIRuneTipsExPanel = "rune_tips_panel";

    //=========================活动系统=================================

    // 活动主界面
    public const string NameUIActivityPanel = "activity_panel";

    // 活动进度提示
    public const string NameUIActivityTipPanel = "activity_tips_panel";

    // 多活动进度提示
    public const string NameUIActivityMulTipPanel = "activity_multips_panel";

    // 活动日历
    public const string NameUIActivityCalendarPanel = "calendar_panel";

    //在线有奖日历
    public const string NameUIOnlineAwardPanel = "zaixian_panel";

    //=========================组队系统=================================
    // 申请入队
    public const string NameUITeamJoinPanel = "team_join_panel";

    // 邀请入队
    public const string NameUITeamInvitePanel = "team_invite_panel";

    // 玩家申请列表
    public const string NameUITeamApplyPanel = "team_apply_panel";

    /// 冒泡界面
    public const string NameUIBubbleSpeak = "chat_bubble_panel";

    /// 公告栏界面
    public const string NameUIPanelBulletinboard = "bulletin_board_panel";

    /// 头顶角色名称界面
    public const string NameUIHeadName = "head_name_panel";

    /// loading界面
    public const string NameUILoading = "loading_panel";

    // 通用确认框
    public const string NameUIAffirmPanel = "affirm_panel";

    /// <summary>
    /// 装备掉落
    /// </summary>
    public const string NameUIPanelDropInfo = "equip_message_panel";

    //登天通天塔
    public const string NameUIClimbTower = "pata_panel";
    /// <summary>
    /// Shares the pata prefix with NameUIClimbTower and with NameUISkyFightPanel's
    /// pata_message_panel. NameUIRewardTips uses pat_awardtips instead: a shorter prefix and no
    /// _panel ending.
    /// </summary>
    public const string NameUIClimbTowerSweep = "patasweep_panel";

    //目标追踪提示
    public const string NameUITargetTipPanel = "target_tip_panel";

    /// <summary>
    /// 仓库界面
    /// </summary>
    public const string NameUIWareHousePanel = "warehouse_panel";
    public const string NameUIChangeWarehousePanel = "change_wh_panel";  //更换仓库类型界面

    public const string NameUINBInput = "input_num_panel";

    //新手引导的外置界面
    public const string NameUINewGuide = "new_guide_panel";

    /// <summary>
    /// 弱引导界面
    /// </summary>
    public const string NameUIPanelFocus = "guide_focus_panel";

    //新功能引导指示界面
    public const string NameUINewFuncGuide = "guide_new_func_panel";
    public const string NameUINpcGuide = "guide_npc_panel";
    //=========================社交系统=================================
    // 好友界面
    public const string NameUIFriendPanel = "friends_panel";

    // 玩家信息界面
    public const string NameUIFriendTips = "friend_tips_panel";

	// 邮件界面
	public const string NameUIMailPanel = "mail_panel";

    // 聊天界面
    public const string NameUIChatPanel2 = "chat_panel";

    // 加载界面
    public const string NameUILoadScene = "load_scene_panel";

    // PC个人中心
    public const string NameUIPCNoticePanel = "pcnotice_panel";

    // 加载界面
    public const string NameUILoadStepScene = "load_scene_step_panel";
    public const string NameUIFX = "special_effects_panel";
    // 队伍信息界面
    public const string NameUIPanelTeam = "team_panel";
    // 活动状态栏
    public const string NameUITeamTargetActivePanel = "target_active_panel";
    // 全描绘的队伍信息
    public const string NameUITeamPalyerInfoPanel = "team_detail_panel";
    public const string NameUIMaterialGuidePanel = "material_guide2_panel"; // 材料指引面板

    public const string NameUIItemShow = "gifts_show_panel";            // 物品展示界面
    public const string NameUIPetSelect = "pet_select_panel";           // 更改宠物界面
    public const string NameUIArenaTip = "arena_tips_panel";
    public const string NameUIRewardTips = "pat_awardtips";             //通天塔奖励提示界面
    /// <summary>
    /// 指引统领提示 
    /// </summary>
    public const string NameUIGuidanceNote = "guidance_note_panel";
    public const string NameUIMeleePanel = "luandou_summary_panel";     //乱斗决界面
    public const string NameUIBattleScoreUp = "strengthen_panel";       // 战力提高界面
    public const string NameUIRankPanel = "rank_panel";                 // 排行榜界面
    public const string NameUIRankReward = "rank_award_panel";          // 排行榜奖励界面
    public const string NameUIBossSummaryPanel = "boss_summary_panel";  // 世界boss结算界面
    public const string NameUIWelfarePanel = "welfare_panel";           // 福利面板
    public const string NameUICDKeyPanel = "key_input_panel";           // 礼包码界面
    public const string NameUIServerQuene = "sever_queue_panel";        // 服务器排队界面
    /// <summary>
    /// The only panel value here that begins with a digit.
    /// </summary>
    public const string NameUIActivity7DaysPanel = "7day_activity_panel";   // 7日活动界面
    public const string NameUIVipBuyPanel = "tili_buy_panel"; 	//购买体力界面
    public const string NameUIPayActivity = "top_up_panel"; 	//充值有礼界面
    public const string NameUIPortraitMenu = "portrait_menu"; 	//小头像菜单
    public const string NameUIOffExpPanel = "off_exp_panel"; 	//离线经验界面
    public const string NameUIVipAffirmPanel = "vipaffirm_panel"; 	//贵族特权提示框
    public const string NameUIWisdomQuestion = "question_panel"; 	//万佛朝宗(玄女答题之远古幻境)面板
    public const string NameUIQuestionRewardPanel = "questionawardtips_panel"; 	//万佛朝宗(玄女答题之远古幻境)面板
    public const string NameUIChannelSelectPanel = "channel_select_panel"; 	//渠道选择界面
    /// <summary>
    /// NameUIDailyQuestion and NameUINewActivityDetails both hold "---". A dictionary keyed by
    /// these values keeps one entry for the pair, and registering both through RegisterPath would
    /// make the second Add throw.
    /// </summary>
    public const string NameUIDailyQuestion = "---"; 	//玄女乐题
    public const string NameUINewActivityDetails = "---"; 	//新版活动报名界面
    public const string NameUINewSystemSettings = "option_panel"; //系统设置

    /// <summary>
    /// Not every panel value ends in _panel. This one, main_mask, portrait_menu, pat_awardtips and
    /// the two mixed-case names further down do not, so a _panel ending cannot be assumed for every
    /// entry.
    /// </summary>
    public const string NameUIStateTip = "hud_promopt";
    public const string NameUiJewelSelectPanel = "jewel_select_trans_panel"; //镶嵌，卸载选择
    public const string NameUiJewelComposeSelPanel = "jewel_select_panel"; //镶嵌，卸载选择
    public const string NameUiItemSelectPanel = "item_select_panel";   //物品选择
    public const string NameUIPlayerBgPanel = "player_background_panel";             //查看玩家根节点界面
    public const string NameUIPlayerAttPanel = "player_attribute_panel";             //查看玩家面板界面
    public const string NameUIPlayerPetPanel = "player_pet_panel";                   //查看战宠
    public const string NameUIPlayerJewelPanel = "player_jewel_panel";               //查看玩家宝石
    public const string NameUIPlayerGemPanel = "player_diaozhuo_panel";              //查看玩家的调琢
    public const string NameUIPlayerXinFaPanel = "player_xinfa_panel";               //查看玩家的心法
    public const string NameUIClickPlayerMenu = "function_menu_panel";               //查看玩家弹出界面
    public const string NameUIPlayerMagicPetPanel = "magicpet_player_panel";               //查看玩家的神灵
    public const string NameUIChargePanel = "recharge_panel";               //充值界面

    public const string NameUILoudSpeakerPanel = "loudspeaker_panel";               //世界频道喇叭界面
    public const string NameUISkyFightPanel = "pata_message_panel"; 	//登天通天塔
    public const string NameUIClock = "clock_panel"; 	//时钟界面
    public const string NameUIExpression = "expression_panel";          //表情界面
    public const string NameUIChangeName = "rename_panel"; 	            //换名界面 
    public const string NameUIAccount = "others_account_panel"; 	            //帐户余额界面 

    public const string NameUIFashion = "fashion_panel"; 	            //时装界面 
    public const string NameUIFashionHide = "fashionhide_panel"; 	            //隐藏时装界面 
    public const string NameUIFashionGrow = "fashion_growconfig_panel"; 	            //时装激活界面 
    public const string NameUIFashionGrowList = "fashion_growlist_panel"; 	            //时装进阶界面 

    public const string NameUIXiuZhen = "xiuxian_panel";                 //修真

    public const string NameUIHelpPanel = "help_panel";  //帮助界面
    public const string NameUIPropertyTipsPanel = "property_tips_panel";//属性介绍界面
    public const string NameUIAdaptiveTipsPanel = "adaptive_tips_panel";//适性介绍界面

    public const string NameUIBattleCalculatePanel = "war_summary_panel";     //世界战争结算界面

    public const string NameUIBattleDungeonPanel = "battle_dungeon_panel";     //世界战争界面

    public const string NameUIBattlePushPanel = "battle_push_panel";             //战争推进界面

    public const string NameUIAreaMap = "activity_map_panel"; //大地图界面
    public const string NameUIMainMask = "main_mask";
    public const string NameUIAutoBattle = "auto_fight_panel"; //自动战斗界面

    public const string NameUIUserAgreePanel = "user_agreement_panel"; //用户协议界面

    public const string NameUIChangeBranch = "chanel_panel"; //分线界面

    public const string NameUIMessageBox = "message_box_panel"; //聊天文字框界面

    public const string NameUIMiniClientSelect = "microclient_select_panel"; //迷你游戏选择界面
    public const string NameUIMiniClientMain = "microclient_panel"; //迷你游戏界面
    public const string NameUIMiniClientDetail = "microclient_download_panel";   //迷你游戏下载界面  
    public const string NameUIGoldenBag = "goldbag_panel"; //金钱袋界面

    public const string NameUITeamCtrl = "team_control_panel";   //组队控制界面
    public const string NameUIAnnouncementExPanel = "service_bulletins_panel";    //高级公告界面
    public const string NameUILicencePanel = "licence_panel";    //禁言界面
    public const string NameUIPanelAnnounceNotice = "gm_information_panel";    //公告界面
    public const string NameUIHornInformmationPanel = "horn_information_panel";//小喇叭提示面板
    /// <summary>
    /// This value and NameUIHeadInfo's are mixed case while nearly all others are lower case.
    /// PathFinder uses the default string comparer, which is case sensitive, so the exact casing
    /// must be used.
    /// </summary>
    public const string NameUITeamMenuPanel = "PME_Menu";
    public const string NameUIHeadInfo = "PHD_HeadInfo";
    public const string NameUIGiftSelect = "gift_select_panel";   //送花界面
    public const string NameUIRedpackAffirmPanel = "redpack_affirm_panel";   //红包确认界面
    public const string NameUIRedpackRecordPanel = "redpack_record_panel";   //红包领取记录界面
    public const string NameUIShakeRedPakPanel = "shake_red_pack_panel";   //摇红包界面
    public const string NameUIWorldLvPanel = "worldlv_panel";                 //全服等级界面
    public const string NameUIKillPlayerPromptPanel = "combathits_panel";  //PK击杀界面

    //婚姻系统
    public const string NameUIMarryPanel = "marry_panel";
    public const string NameUIDealDivorcePanel = "deal_divorce_panel";
    public const string NameUIForceDivorcePanel = "force_divorce_panel";
    public const string NameUIMarryInvitePanel = "marry_invite_panel";
    public const string NameUIMarryTitlePanel = "marry_title_panel";
    public const string NameUIFlowerPanel = "mall_sendflowers_panel";    // 送花面板
    public const string NameUITencentActPanel = "tencent_act_panel";    //腾讯礼包
    public const string NameUIQRCodePanel = "pc_panel"; //qq礼包扫码界面
    public const string NameUIJubaoXiaRewardBrowsePanel = "jvbaopen_yulan_panel";//聚宝夏界面

    public const string NameUIFirstChargePanel = "shouchong_panel";//首充界面
    public const string NameUITriggerChargePanel = "huodong_panel";//触发式充值界面

    public const string NameUIChangeCampPanel = "changecamp_panel";//切换阵营界面
    public const string NameUIChangeJobPanel = "changerole_panel";//切换职业界面
    public const string NameUIChangeBackPanel = "changeback_panel";//换回职业界面
    //跨服帮派战界面
	public const string NameUISpanBattleVSPanel = "bangpaizhan_panel";
    /// <summary>
    /// The value new_bidding_time_panel differs from NameUIGuildBiddingPanel's bidding_time_panel
    /// only by the new_ prefix, so the two fields must not be swapped.
    /// </summary>
    public const string NameUISpanBattleBiddingListPanel = "new_bidding_time_panel";
    public const string NameUISpanBattleBiddingPanel = "jingjia_panel";
    public const string NameUISpanBattleFightTimePanel = "fight_time_panel";
    public const string NameUISpanBattleFightListPanel = "spanbattlefightlist_panel";

    //跨服帮派战支持界面
    public const string NameUISpanBattleSupportPanel = "spanbattlesupport_panel"; 
    public const string NameUISpanBattleSupportRankPanel = "spanbattlesupportrank_panel";

	public const string NameUILotteryResultPanel = "tickets_bonus_panel";	//彩票活动领奖界面

    public const string NameUIEquipGuidePanel = "equip_guide_panel";    //个人转系统

    //pet pvp

    public const string NameUIPetPvEPanel = "pet_pve_panel";
    public const string NameUIPetPvPPanel = "pet_pvp_panel";
    public const string NameUIPetBattleRecordPanel = "pet_pvp_preview_panel";
    public const string NameUIPetBattlePanel = "petbattle_panel";
    public const string NameUIPetPvPSummaryPanel = "pet_jiesuan_panel";
    /// <summary>
    /// buff提示界面
    /// </summary>
    public const string NameUIBuffTipsPanel = "buff_tips_panel";

    //欢乐情侣街界面
    public const string NameUICouplePvPPanel = "fqjj_panel";
    public const string NameUICoupleGroupPanel = "fqjj2_panel";

    //情侣战界面
    public const string NameUICoupleBattlePanel = "fuqi_battle_panel";
    public const string NameUICoupleSummaryPanel = "fuqi_summary_panel";

    public const string NameUIDuelPanel = "juedou_panel";   //决斗界面
    public const string NameUITeamPvPPanel = "xianzhidou_panel";   //限制斗界面
    public const string NameUISpringActPanel = "chunjie_panel";//春节界面
    public const string NameUIDuelSummaryPanel = "juedou_summary_panel";   //决斗界面

    public const string NameUIWestRegionBossPanel = "bossxy_panel";//西域BOSS界面

    public const string NameUIInteractionPanel = "interaction_panel";   //好友交互界面

    //抽奖界面
    public const string NameUILottery = "lottery_panel";//十二生肖活动界面

	public const string NameUITencentScan = "tengxun_panel";	//扫码分享(腾讯回归活动)
    public const string NameUIQuestionnairePanel = "question_diaocha_panel";//调查问卷活动界面

    //领地争夺战
    public const string NameUIManorEnterPanel = "lingdizhan_panel";
    public const string NameUIManorSummaryPanel = "lingdi_jiesuan_panel";
    public const string NameUIManorBattlePanel = "lingdi_fight_panel";
    public const string NameUIManorBiddingTimePanel = "lingdi_bidding_time_panel";
    public const string NameUIManorBiddingPanel = "lingdi_jingjia_panel";

	//组队战活动
    public const string NameUITeamBattleMultipsPanel = "activity_teambattlemultips_panel";  // 组队战活动的人数
    public const string NameUITeamBattlePanel = "activity_teambattleteam_panel";
    public const string NameUITeamFriendPanel = "activity_teambattlefriend_panel"; //好友组队战
    public const string NameUITeamBattleMainPanel = "activity_teambattlemain_panel"; //组队战主面板
    public const string NameUITeamSupportPanel = "activity_teambattlesupport_panel"; //组队战助威面板
    /// <summary>
    /// Most team-battle values begin with activity_teambattle. This create panel, and the regular
    /// summary, final summary and dungeon ones after it, begin with teambattle_ and have no
    /// activity_ prefix.
    /// </summary>
    public const string NameUITeamCreatePanel = "teambattle_create_panel";  // 组队战创建队伍面板
    public const string NameUITeamRegualrSummaryPanel = "teambattle_regular_summary_panel";
    public const string NameUITeamFinalSummaryPanel = "teambattle_final_summary_panel";
    public const string NameUITeamDungeonPanel = "teambattle_dungeon_panel"; //组队战副本界面
    public const string NameUITeamBattlePalyerInfoPanel = "activity_teamdetail_panel"; //组队战组队详细界面
    public const string NameUIMagicpetBackgroundPanel = "magicpet_background_panel";  //神灵界面
    public const string NameUIMagicpetArrayPanel = "magicpet_array_panel";           //神灵属性
    public const string NameUIMagicSelectPanel = "magicpet_select_panel";     //选择神灵
    public const string NameUIMagicPetGiftLvUpPanel = "magicpet_level_panel";      //神灵天赋界面

    public const string NameUIGuestBindPanel = "guest_bind_panel";  //游客界面

    #region GameObject
    /// 用户Avatar
    public const string NameGameObjectUserAvatar = "UserAvatar";
    #endregion	//GameObject

    #region Icon
    /// <summary>
    /// The static constructor registers this under Path4UI and PkgUISuffix, so GetPath("Gray")
    /// returns "Data/gui/Gray.asset". The same word also appears as a folder segment in
    /// PkgAtlasGrayTexturePath.
    /// </summary>
    public const string NameUIGray = "Gray";
    /// 默认头像
    public const string NameIconDefaultName = "moren_circle";
    #endregion	//Icon

    #region Texture
    /// 灰色贴图
    public const string NameAtlasGrayTexture = "GrayTexture_32";
    /// 头像
    public const string NameAtlasDefaultName = "moren_circle";
    #endregion	//Texture

	#region Sprite
	/// 等待界面贴图1
	public const string LoaingAtlasName1 = "loading3";

    /// <summary>
    /// Registered by the static constructor together with LoaingAtlasName1. Path4Icon "GUI/Icon"
    /// already contains a slash, so the result "Data/GUI/Icon/m002.asset" is one folder deeper than
    /// the gui panel paths.
    /// </summary>
    public const string LoaingAtlasName2 = "m002";
	/// 等级界面贴图
	public const string QualityAtlasName = "icon_ui";
	/// 灵犀界面贴图
	public const string LingXuAtlasName = "lx_1";
    /// 物品选择图
    public const string NameAtlasItemSelected = "icon_ui";
    /// 战斗加成字体
    public const string NameFont_Battle_36 = "Battle_36";
    /// 战斗加成字体
    public const string NameFont_Battle_46 = "Battle_46";
    /// 斜体加粗白色字体
    public const string NameFont_ZW_1 = "ZW_1";
    /// 斜体加粗黄色字体
    public const string NameFont_ZW_2 = "ZW_2";
    /// 斜体加粗紫色字体
    public const string NameFont_ZW_3 = "ZW_3";
    /// 师徒组画质边框
    public const string QualityAtlasNameEx = "ui_icon_1";
	/// 空贴图
	public const string NameSpriteNone = "none";
	/// 任务红色
	public const string NameSpriteRedCover = "bg_red";
	/// <summary>
	/// 灵犀领悟界面物品框白色
	/// </summary>
	public const string NameSpriteLingXuQualityWhite = "none";
	/// <summary>
	/// 灵犀领悟界面物品框绿色
	/// </summary>
	public const string NameSpriteLingXuQualityGreen = "bg_g";
	/// <summary>
	/// 灵犀领悟界面物品框蓝色
	/// </summary>
	public const string NameSpriteLingXuQualityBlue = "bg_b";
	/// <summary>
	/// 灵犀领悟界面物品框紫色
	/// </summary>
	public const string NameSpriteLingXuQualityPurple = "bg_p";
	/// <summary>
	/// 灵犀领悟界面物品框橙色
	/// </summary>
	public const string NameSpriteLingXuQualityOrange = "bg_o";
	/// <summary>
	/// 灵犀领悟界面物品框滑动光域
	/// </summary>
	public const string NameSpriteLingXuCover = "circle_sel_h";
	/// <summary>
	/// 灵犀领悟界面物品框图标高亮光域
	/// </summary>
	public const string NameSpriteLingXuMoveIcon = "circle_sel_p";
	/// 战斗胜利
	public const string NameSpriteShengli = "shengli";
	/// 战斗失败
	public const string NameSpriteShibai = "shibai";
	/// 战斗平局
	public const string NameSpritePingju = "pingju";
	// 物品选择图
	public const string NameSpriteItemSelected = "baoguo_xuanzhong";
    /// <summary>
    /// 物理攻击技能
    /// </summary>
    public const string NameSpriteWuShengAttackSkill = "pugong";
    /// <summary>
    /// 法系类攻击技能(下一个图片将是仙宠的普攻图片)
    /// </summary>
    public const string NameSpriteXianYiAttackSkill = "pugong";
    /// <summary>
    /// 兽系类攻击技能(下一个图片将是御兽的普攻图片)
    /// </summary>
    public const string NameSpriteWuLingAttackSkill = "pugong";
	/// <summary>
	/// 绿色血条
	/// </summary>
	public const string NameSpritePingGreen = "green1";
	/// <summary>
	/// 红色血条
	/// </summary>
	public const string NameSpritePingRed = "red1";
	/// <summary>
	/// 黄色血条
	/// </summary>
	public const string NameSpritePingYellow = "yellow1";
	#endregion

       /// Avata
    public const string NameSpritePlayerAvatar = "playerAvatar";

	// 合成界面选中高亮贴图
	public const string NameSpriteComposeHighLight = "bg_neikuang6_p";

    // 师徒申请列表-审核贴图
    public const string NameSpriteInviteYes = "lingqu";
    /// <summary>
    /// Paired with NameSpriteInviteYes just above. The two values differ only by the wei prefix,
    /// and each field can be changed without affecting the other.
    /// </summary>
    public const string NameSpriteInviteNo = "weilingqu";

    //师徒申请列表-噬超鬼高亮
    public const string NameSpriteGhostLikeAtlas = "title_1";
    /// <summary>
    /// Goes with NameSpriteGhostLikeAtlas "title_1" above. The two are separate strings and each
    /// must match its asset name exactly.
    /// </summary>
    public const string NameSpriteGhostLike = "sichaogui";

    public const string MailIcon = "2.0_ui_02";
    public const string MailOpenIcon    = "open";

	public const string MailCloseIcon   = "close";


    public const string HeadAtalsName   = "head_1";

	#region Sprite

    public const string NameSpriteDunShoulei         = "shoulie";       //狩猎
    public const string NameSpriteDunCaiji           = "tanbao";        //采集
    public const string NameSpriteDunTaofa           = "taofa";         //讨伐

    /// <summary>
    /// PassPoint and NotPassPoint differ only in the trailing number, lujing_02 against lujing_01.
    /// </summary>
    public const string NameSpritePassPoint          = "lujing_02";       //通关
    public const string NameSpriteNotPassPoint       = "lujing_01";       //未通关
    public const string NameSpriteDungeonDetailBackgroundPic = "label_16"; // 副本详细信息上方图片
    /// <summary>
    /// The normal and open box values differ only in the _n and _p endings. The frame value
    /// box_move is a separate name.
    /// </summary>
    public const string NameSpriteDungeonRewardBoxNormal     = "button_box_n"; // 副本奖励通关宝箱-未领取
    public const string NameSpriteDungeonRewardBoxOpen       = "button_box_p"; // 副本奖励通关宝箱-已领取
    public const string NameSpriteDungeonRewardBoxFrame      = "box_move"; // 副本奖励通关宝箱-待领取高亮边框
    #endregion

	#region LabelImage

    /// 战斗力
    public const string LabelImageBattle                = "[I=1,137,45]#icon_ui_2:zdl[/I]";
    /// 副本详细信息上方比较高的底图
    public const string LabelImageDungeonDefBG          = "[I=20,200,100]#ui_fuben:u_fuben_00[/I]";
    /// VIP
    public const string LabelImageSSVip                 = "[I=1,80,32]#vip:vip{0}[/I]";
    /// VIP密友
    public const string LabelImageSSVipHide             = "[I=1,72,28]#vip:vip[/I]";
    /// <summary>
    /// The newer rich-label form drops the bracket markup. string.Format(NewRichLabelImageSSVip, 5)
    /// gives "#vip5#", where LabelImageSSVip would give "[I=1,80,32]#vip:vip5[/I]".
    /// </summary>
    public const string NewRichLabelImageSSVip = "#vip{0}#";
    /// <summary>
    /// Contains no {0}, so string.Format returns it unchanged as "#vip#". Any literal brace added
    /// later would have to be doubled as {{ or }} for string.Format to accept it.
    /// </summary>
    public const string NewRichLabelImageSSVipHide = "#vip#";
    /// 友情点
    public const string LabelImageYouQinDian            = "[I=1,30,30]#item_1:xin[/I]";
    /// 加粗
    public const string FontBlodLabel                   = "[b]{0}[/b]";
    /// 第一층
    public const string LabelImageLevel1st              = "[I=1,84,32]#icon_ui_1:one[/I]";
    /// 第二층
    public const string LabelImageLevel2nd              = "[I=1,84,32]#icon_ui_1:two[/I]";
    /// 第三층
    public const string LabelImageLevel3rd              = "[I=1,84,32]#icon_ui_1:three[/I]";

    // 修仙聊天框前面的小图标
    public const string LabelImageXYFP                  = "[I=1,30,30]#item_12:g_xy_001_s[/I]";
    /// <summary>
    /// The three XY values share the same bracketed prefix and differ only in the text after the
    /// colon. FP and Red differ just by 001 against 002.
    /// </summary>
    public const string LabelImageXYRed                 = "[I=1,30,30]#item_12:g_xy_002_s[/I]";
    public const string LabelImageXYBlue                = "[I=1,30,30]#item_12:xianyun[/I]";
    /// VIP会员
    public const string LabelImageVipMember             = "[I=1,32,32]#ui_icon_1:yueka[/I]";
    /// 素材
    public const string LabelImageMaterial              = "[I=1,32,28]#icon_ui_2:kuang_0{0}[/I]";

    //任务状态图标
	public const string LabelImgQuestCanAcc = "[I=1,60,56]#icon_ui_6:Quest_002_s[/I]";
	/// <summary>
	/// The three quest-state strings differ only in the number inside the sprite part: 002 for
	/// CanAcc above, 006 here and 005 for CanCommit.
	/// </summary>
	public const string LabelImgQuestCanNotCommit = "[I=1,60,56]#icon_ui_6:Quest_006_s[/I]";
	public const string LabelImgQuestCanCommit = "[I=1,60,56]#icon_ui_6:Quest_005_s[/I]";
    
    // 分割线
    public const string LabelImgLine                    = "[I=1,369,2]#icon_ui_2:line[/I]";
    //战力
    public const string LabelImageZdl = @"[I=1,42,42]#icon_ui_2:zhan[/I]";

    // 积分
    public const string LabelImageJiFen                 = @"[I=1,24,24]#ui_icon_1:jifen[/I]";

    //妖灵摇钱树扫荡券
    public const string LabelImageRushTicket = @"[I=1,30,30]#2.0_ui_map:saodang[/I]";
    //红包
    public const string LabelImageRedBag = @"[I=1,30,28]#biaoqing:bq_37[/I]";

    /// <summary>
    /// These five currency strings share one bracketed prefix, and several values below repeat them
    /// exactly. LabelImageBlueJewel equals this string and LabelImageRedJewel equals LabelYinLiang,
    /// yet each field is separate, so editing one leaves its twin unchanged.
    /// </summary>
    public const string LabelJinYuanBao = @"[I=1,34,34]#ui_icon_1:xianyu[/I]";
    public const string LabelYinLiang = @"[I=1,34,34]#ui_icon_1:jinyuanbao[/I]";
    /// <summary>
    /// LabelImageYingLiang further down holds this same string.
    /// </summary>
    public const string LabelTongQian = @"[I=1,34,34]#ui_icon_1:tongqian[/I]";
    /// <summary>
    /// LabelImageEnergy further down holds this same string.
    /// </summary>
    public const string LabelTiLi = @"[I=1,34,34]#ui_icon_1:tili[/I]";
    /// <summary>
    /// LabelImageLingQi further down holds this same string.
    /// </summary>
    public const string LabelLingQi = @"[I=1,34,34]#ui_icon_1:lingqi[/I]";

    // 灵星
    public const string LabelImageCampPoint             = @"[I=1,24,24]#ui_icon_1:lingxing[/I]";
    /// <summary>
    /// The rich-label counterpart of LabelImageCampPoint: just the bare #lingxing# form, with no
    /// size prefix and no {0} placeholder.
    /// </summary>
    public const string NewRichLabelImageCampPoint = @"#lingxing#";
    // 铜钱
    public const string LabelImageYingLiang             = @"[I=1,34,34]#ui_icon_1:tongqian[/I]";


    // 红钻
    public const string LabelImageRedJewel              = @"[I=1,34,34]#ui_icon_1:jinyuanbao[/I]";
    // 蓝钻
    public const string LabelImageBlueJewel             = @"[I=1,34,34]#ui_icon_1:xianyu[/I]";
    // 真气
    public const string LabelImageZhenQi                = @"[I=1,34,34]#ui_icon_1:zhenqi[/I]";
    // 灵器
    public const string LabelImageLingQi                = @"[I=1,34,34]#ui_icon_1:lingqi[/I]";
    // 经验
    public const string LabelImageExp                   = @"[I=1,34,34]#ui_icon_1:jingyan[/I]";

    // 体力
    public const string LabelImageEnergy                = @"[I=1,34,34]#ui_icon_1:tili[/I]";
    // 荣誉点
    public const string LabelRongyu						= @"[I=1,34,34]#ui_icon_1:rongyu[/I]";
    // 声望
    public const string LabelImagePK                    = @"[I=1,34,34]#ui_icon_1:shengwang[/I]";
    // 帮贡
    public const string LabelImageCapitum               = @"[I=1,34,34]#ui_icon_1:bangpaizijin[/I]";
    // 个人帮贡
    public const string LabelImageCapitumPerson = @"[I=1,34,34]#ui_icon_1:banggong[/I]";
    // 功勋
    public const string LabelImageBadge                 = @"[I=1,34,34]#ui_icon_1:gongxun[/I]";
    /// Pet PvP
	public const string LabelImagePetPvP				= @"[I=1,34,34]#ui_icon_1:jifen1[/I]";
    // 喇叭
    public const string LabelImageHorn                  = @"[I=1,34,34]#ui_icon_1:horn[/I]";
    // 一级星星
    public const string LabelImageStar1                 = @"[I=1,24,24]#ui_icon_1:xing1[/I]";
    // 二级星星
    public const string LabelImageStar2                 = @"[I=1,24,24]#ui_icon_1:xing2[/I]";
    // 亲密度
    public const string LabelImageQinmi = @"[I=1,34,34]#item_02:qinmi[/I]";
    // 超级天机石
    public const string LabelImageDijinShi = @"[I=1,34,34]#item_02:g_djs_02[/I]";
    /// <summary>
    /// Differs from LabelImageHorn only in the part before the colon, biaoqing instead of
    /// ui_icon_1, so the two horn strings are never equal.
    /// </summary>
    public const string LabelImageHornEx = @"[I=1,34,34]#biaoqing:horn[/I]"; // 小喇叭-非组队
    // 纵横币
    public const string LabelImageZongHeng              = @"[I=1,34,34]#ui_icon_1:zhenying1[/I]";
    // 逍遥币
    public const string LabelImageXiaoYao               = @"[I=1,24,24]#ui_icon_1:zhenying2[/I]";
    // 天命币
    public const string LabelImageTianMing              = @"[I=1,24,24]#ui_icon_1:zhenying3[/I]";

    //商城
    public const string YuanBaoShopName		 = @"shopblue";		//元宝商店
    /// <summary>
    /// Every shop value starts with the word shop, as shopred does here. The @ prefix changes
    /// nothing because none of these values contains a backslash or a quote.
    /// </summary>
    public const string BangDingShopName		 = @"shopred";		//绑定商店
    public const string VIPShopName		 = @"shopvip";		//vip商店
    public const string LimitShopName		 = @"shoptime";		//限时商店
    public const string JiaoYiShopName		 = @"shopjiaoyi";		//交易商店
    public const string NearShopName		 = @"shopzhoubian";		//附近商店
    public const string FashionShopName = @"shopfashionexchange"; //时装兑换商店

	#endregion

    /// <summary>
    /// The value repeats the field name exactly.
    /// </summary>
    public const string SymbolDefaultName = @"SymbolDefaultName";

    /// <summary>
    /// The .sitem ending is "." followed by NameSheetItem's "sitem". EquipFixItemName,
    /// EquipFixBigItemName and QuickGoItemName further down use the same ending with numeric stems.
    /// </summary>
    public const string EnergySItem = @"energy.sitem";

    /// <summary>
    /// Same .sitem ending as EnergySItem, with a different stem.
    /// </summary>
    public const string RushTicketSItem = @"rushticket.sitem";

	/// <summary>
	/// The shared alias-to-path registry. Its initializer runs before the static constructor body,
	/// so the constructor's RegisterPath calls always find it already created, and it ends up with
	/// fourteen entries. It is public, so code can also change it directly through Add, Remove or
	/// the indexer without going through RegisterPath.
	/// </summary>
	public static Dictionary<string,string> PathFinder = new Dictionary<string, string>();

#region { wiki 数据工程化 }
    // 物件名称
    public static string PkgName                = "Name";

    // 场景参数
    public static string PkgSceneInfo           = "SceneInfo";

    // 构建场景Tag
    public static string PkgBuildSceneTag       = "SceneBuild_Tag";

    // 预加载物件
    public static string PkgPreloadObj          = "_PreloadObj_";

    // 动态加载物件
    public static string PkgDynamicObj          = "DynamicObj";

    // 主相机
    public static string PkgMainCamera          = "MainCamera";

    // 物件
    public static string PkgGameObject          = "GameObject";

    // 非激活物件
    public static string PkgNoActiveGameObject  = "NoActiveGameObject";

    // 不加载
    public static string PkgDontLoad            = "DontLoad";

    // 背景音乐
    public static string PkgMusic               = "Music";

    // 射线检测物件
    public static string PkgRayObject           = "RayObject";

    // ignore碰撞检查
    public static string PkgIgnoreCollider      = "Ignore_Collider";
    /// 路径
    public static string PkgPath                = "Path";
    /// 尺寸
    public static string PkgSize                = "Size";

    // 场景资源
    public static string PkgAssetFolder         = "Data/Scene/";

    // 场景全资源
    public static string PkgAllSceneAsset       = string.Format("{0}{1}", "allconfig", AssetBundleSimpleSuffix);

    // 文件配置列表
    public static string PkgFileListAsset       = string.Format("{0}{1}", "filelistconf", AssetBundleSimpleSuffix);

    // 半透明字体
    public static string PkgAtlasGrayTexturePath = @"/GUI/UI Root/Gray/GrayTexture_32";
    /// <summary>
    /// Both Msg folders end in a slash, so a file name can be appended directly, as in
    /// "Data/Sound/Msg/" + name. PkgAssetFolder and PkgUIFolder follow the same trailing-slash
    /// rule, while the constructor's paths are joined with explicit slashes instead.
    /// </summary>
    public static string PkgMsgAudioAssetFolder = @"Data/Sound/Msg/";
    /// <summary>
    /// The Assets/ form of the same Sound/Msg folder. It lies under PkgResourceFolder3,
    /// "Assets/Audio".
    /// </summary>
    public static string PkgMsgAudioResourceFolder = @"Assets/Audio/Sound/Msg/";

#endregion  //{ wiki 数据工程化 }

    #region 配置文件

    #region 动态语言

    /// <summary>
    /// The bare "lang", the same string as PkgLangDataName. The static constructor registers it
    /// last, as "Data/game/lang.assetbundle".
    /// </summary>
    public static string NameLangCN     = @"lang";
    /// <summary>
    /// The static constructor registers neither system-language name in PathFinder, so GetPath
    /// returns null for them unless RegisterPath is called with them.
    /// </summary>
    public static string NameSystemLangCN = @"systemLang_zh-CN";
    /// <summary>
    /// Also the stem of PkgSystemLangConfig, "systemLang.json".
    /// </summary>
    public static string NameSystemLang = @"systemLang";
    /// <summary>
    /// Each lang_ value here is registered with Path4GameCfg and PkgSuffix, for example
    /// "Data/game/lang_en.assetbundle".
    /// </summary>
    public static string NameLangEN     = @"lang_en";
    public static string NameLangWK     = @"lang_wk";
    public static string NameLangDE     = @"lang_de";
    public static string NameLangFR     = @"lang_fr";
    public static string NameLangRU     = @"lang_ru";
    public static string NameLangES     = @"lang_es";
    #endregion		//动态语言

    // UI窗体最大的Z值
	public static float UIMaxZValue = -1200.0f;
	// 每个窗体之间的间隔
	public static float UIPanelInterval = -30.0f;
    //质量图标缩放
	public static Vector3 UIQualityIconScale = new Vector3(86f,86f,1f);
    //Icon物品图标大小
	public static Vector2 UIIconSize = new Vector2(50f,50f);
    //Icon物品图标缩放
	public static Vector3 UIIconScale = new Vector3(50f,50f,1f);
	// 上升绿色
    public static Color UpGreen = new Color(0f,136/255f,16/255f);
	// 下降红色
    public static Color DownRed = new Color(242 / 255f, 38 / 255f, 38 / 255f);
    // 未满足红色
    public static Color LackRed = new Color(224/255f,42/255f,42/255f);
    // Item品质颜色
    public static Color ClassGreen              = new Color(0/255f, 195/255f, 71/255f);   //绿色

    /// <summary>
    /// Channels are written as byte values divided by 255f, and the float divisor keeps the
    /// division in floating point. For this color 155/255f is about 0.608. The three-argument
    /// constructor sets alpha to 1.
    /// </summary>
    public static Color ClassBlue = new Color(15 / 255f, 155 / 255f, 252 / 255f);   //蓝色
    /// <summary>
    /// ClassPurpleFromat below encodes the same channels in hex: ca 00 d7 is 202, 0, 215.
    /// </summary>
    public static Color ClassPurple             = new Color(202/255f, 0/255f, 215/255f);   //紫色
    /// <summary>
    /// Same channels as PetClassGold. ClassGoldFromat's fff005 is 255, 240, 5, matching both.
    /// </summary>
    public static Color ClassGold               = new Color(255/255f, 240/255f, 5/255f);   //金
    /// <summary>
    /// Same channels as WestBattleNotEnough further down. ClassOrangeFromat's d55500 is a different
    /// color, 213, 85, 0.
    /// </summary>
    public static Color ClassOrange             = new Color(232 / 255f, 101 / 255f, 28 / 255f);   //橙
    /// <summary>
    /// 1.0f per channel, the same value as 255/255f.
    /// </summary>
    public static Color ClassWhite              = new Color(1.0f,1.0f,1.0f);               //白
    /// <summary>
    /// The same 209, 0, 5 as PetClassRed and WeaponRed. ClassRedFromat's d10005 is that value
    /// written in hex.
    /// </summary>
    public static Color ClassRed = new Color(209/255f, 0/255f, 5/255f);   //红
    public static Color ClassGrey = new Color(110 / 255f, 120 / 255f, 143 / 255f);   //灰

    /// <summary>
    /// Each Fromat string wraps {0} in a six-digit hex color. Here 00 88 10 is 0, 136, 16, the
    /// channels of UpGreen rather than ClassGreen's 0, 195, 71. string.Format(ClassGreenFromat, 12)
    /// gives "[c][008810]12[-][/c]".
    /// </summary>
    public static string ClassGreenFromat = "[c][008810]{0}[-][/c]";
    /// <summary>
    /// 006ad6 is 0, 106, 214, a different blue from ClassBlue's 15, 155, 252.
    /// </summary>
    public static string ClassBlueFromat = "[c][006ad6]{0}[-][/c]";
    public static string ClassPurpleFromat = "[c][ca00d7]{0}[-][/c]";
    public static string ClassGoldFromat = "[c][fff005]{0}[-][/c]";
    public static string ClassOrangeFromat = "[c][d55500]{0}[-][/c]";
    /// <summary>
    /// ffffff is 255 in each channel, the same as ClassWhite.
    /// </summary>
    public static string ClassWhiteFromat = "[c][ffffff]{0}[-][/c]";
    public static string ClassRedFromat = "[c][d10005]{0}[-][/c]";
    /// <summary>
    /// 696969 is 105 in each channel, not ClassGrey's 110, 120, 143.
    /// </summary>
    public static string ClassGreyFromat = "[c][696969]{0}[-][/c]";

    public static Color MainText                = new Color(55/255f,33/255f,10/255f);      //菜单字体颜色
    public static Color MainTitle               = new Color(60/255f,0/255f,45/255f);       //菜单标题字体颜色
    /// <summary>
    /// Mixes 1.0f with byte fractions. 1.0f equals 255/255f, so this color is 255, 250, 228.
    /// </summary>
    public static Color TipEquipTitle           = new Color(1.0f,250/255f,228/255f);       //tips装备标题颜色
    /// <summary>
    /// Uses hex integer literals: 0x76, 0x48 and 0x1f are 118, 72 and 31, the same channels as
    /// EquipSuitNum further down.
    /// </summary>
    public static Color NewTipEquipTitle = new Color(0x76 / 255f, 0x48 / 255f, 0x1f / 255f);                //tips装备标题颜色   褐色
    /// <summary>
    /// 0xB4, 0xA2 and 0x8C are 180, 162 and 140. Dividing by 255f turns each into a float between 0
    /// and 1.
    /// </summary>
    public static Color SkillTipsTitle = new Color(0xB4 / 255f, 0xA2 /255f, 0x8C / 255f);                //缩小tips 褐色

    public static Color BgGreen                 = new Color(210/255f,1.0f,231/255f);   //背包子item 绿色
    public static Color BgBlue                  = new Color(210/255f,232/255f,1.0f);       //背包子item 蓝色
    public static Color BgOrange                = new Color(1.0f,210/255f,210/255f);       //背包子item 橙色
    public static Color BgPurple                = new Color(1.0f,210/255f,237/255f);       //背包子item 紫色
    public static Color BgNormal_1              = new Color(204/255f,199/255f,187/255f);   //灰色
    public static Color BgNormal                = new Color(221/255f,216/255f,203/255f);   //背包子item 正常白
    public static Color BgSelect                = new Color(1.0f,1.0f,243/255f);           //背包子item 可选
    public static Color BgRed                   = new Color(1.0f,45/255f,210/255f);        //红色
    public static Color BgDisabled              = new Color(200/255f,200/255f,200/255f);   //灰色

    // Pet质量颜色
    public static Color PetClassGreen           = new Color(5/255f,1.0f,111/255f);         //绿色
    public static Color PetClassBlue            = new Color(5/255f,211/255f,1.0f);         //蓝色
    public static Color PetClassPurple          = new Color(225/255f,106/255f,1.0f);       //紫色
    public static Color PetClassGold            = new Color(1.0f,240/255f,5/255f);         //金
    public static Color PetClassOrange          = new Color(1.0f,140/255f,5/255f);         //橙
    /// <summary>
    /// Same channels as ClassRed and WeaponRed.
    /// </summary>
    public static Color PetClassRed             = new Color(209/255f,0/255f,5/255f);       //红

    public static Color FubenCLabel             = new Color(197/255f,166/255f,135/255f);   //副本详细信息颜色 背景关卡名称颜色 难度 章节名
    public static Color FubenSLabel             = new Color(1.0f,236/255f,185/255f);       //副本详细信息颜色 黄色-'已完成、未完成'

    public static Color HpTextGreen             = new Color(0/255f,163/255f,59/255f);      // 血条字体绿色

    /// <summary>
    /// The four-argument form with an explicit alpha of 1f. It has the same channels as
    /// EquipSuitClose.
    /// </summary>
    public static Color UITextBrown             = new Color(61/255f,27/255f,0/255f,1f);    //UI界面文本褐色

    public static Color EquipSuitOpen = new Color(1f, 1f, 1f);//套装装备选中颜色
    /// <summary>
    /// 0 / 255f evaluates to 0f. The float divisor makes even the zero channel a float expression,
    /// and integer division never occurs in any of these colors.
    /// </summary>
    public static Color EquipSuitClose = new Color(61f / 255f, 27f / 255f, 0 / 255f, 1f);//套装装备没选中颜色
    public static Color EquipSuitNum = new Color(118f / 255f, 72f / 255f, 31f / 255f, 1f);//数字颜色
    public static Color EquipSuitAttOpen = new Color(77f / 255f, 44f / 255f, 31f / 255f, 1f);//激活属性字体颜色
    public static Color EquipSuitAttClose = new Color(155f / 255f, 141f / 255f, 112f / 255f, 1f);//未激活属性字体颜色

    /// <summary>
    /// Same color as ClassRed. The explicit 1f alpha matches the three-argument form, whose alpha
    /// is also 1.
    /// </summary>
    public static Color WeaponRed               = new Color(209/255f,0/255f,5/255f,1f);//武器消耗激活条件
    public static Color WeaponGreen             = new Color(0/255f,145/255f,52/255f);//武器消耗激活条件

    /// <summary>
    /// Same channels as ClassOrange: 232, 101, 28.
    /// </summary>
    public static Color WestBattleNotEnough = new Color(232 / 255f, 101 / 255f, 28 / 255f);   //西域战斗积分不足颜色  气血购买？

    /// <summary>
    /// Numeric item stems with the .sitem ending shared by EnergySItem. They are kept as strings,
    /// so the digits are used exactly as written.
    /// </summary>
    public static string EquipFixItemName       = "700001030.sitem";    // 装备修理
    public static string EquipFixBigItemName    = "700001031.sitem";    // 大锻造材料

    /// <summary>
    /// The leading 0 of this stem would be lost if the value were parsed as a number and written
    /// back, which is one reason it stays a string.
    /// </summary>
    public static string QuickGoItemName        = "020001015.sitem";    // 快速前往
    #endregion

	#region Path
	/// <summary>
	/// These three values and PkgGuiIcon's all begin with Tag_. PkgGuiIcon's value is
	/// "Tag_GUIIcon".
	/// </summary>
	public static string PkgGuiPanelTag = "Tag_GUIPanel";
	public static string PkgGuiRootTag  = "Tag_GUIRoot";
	public static string PkgGuiPreloadTag = "Tag_GUIPreload";
    public static string PkgGuiIcon     = "Tag_GUIIcon";
    

	// 界面目录
	public static string PkgUIFolder    = @"Data/GUI/";
    /// <summary>
    /// Has no trailing slash, unlike PkgUIFolder just above, so appending a file name to it needs
    /// an added separator.
    /// </summary>
    public static string PkgEditorFolder= @"Assets/editorconfig/config";
	#endregion

	#region Path
	/// <summary>
	/// PkgResConfigFolser is this folder plus "/resconfig". Both are plain literals, so changing
	/// one does not update the other.
	/// </summary>
	public static string PkgDataResFolder               = @"datares";
	public static string PkgResConfigFolser             = @"datares/resconfig";

    /// <summary>
    /// Each config value from here on is a bare file name ending in .json, with no folder part.
    /// </summary>
    public static string PkgBattleConfig                = @"battlecfg.json";
	/// <summary>
	/// The stem uipanel equals PkgUIPanelDataName, just as uiicon.json's stem equals
	/// PkgUIIconDataName.
	/// </summary>
	public static string PkgUIConfig						= @"uipanel.json";
	public static string PkgUIIconConfig					= @"uiicon.json";
	/// <summary>
	/// The stem config equals PkgConfigDataName. The static constructor registers that name as
	/// "Data/game/config.assetbundle", a different file from this .json.
	/// </summary>
	public static string PkgConfigConfigPath				= @"config.json";
	public static string PkgSheetConfig					= @"sheets.json";
	/// <summary>
	/// The stem lang equals both PkgLangDataName and NameLangCN.
	/// </summary>
	public static string PkgLangConfigPath				= @"lang.json";
    public static string PkgStringCacheConfig           = @"string.json";
    /// <summary>
    /// The stem equals NameSystemLang.
    /// </summary>
    public static string PkgSystemLangConfig             = @"systemLang.json";
	public static string PkgBlockConfig					= @"block.json";
	/// <summary>
	/// The stem height equals PkgHeightDataName.
	/// </summary>
	public static string PkgHeightConfig					= @"height.json";
	public static string PkgParticleConfigPath			= @"particle.json";
	public static string PkgCharacterConfig				= @"character.json";
	public static string PkgAudioConfigPath				= @"audio.json";
	public static string PkgMusicConfigPath = @"music.json";
	public static string PkgCinemaConfigPath				= @"cinema.json";
	/// <summary>
	/// The stem loading is the value of PkgLoading and PkgLoadingDataName.
	/// </summary>
	public static string PkgLoadingBgConfigPath			= @"loading.json";
	#endregion

	#region DataNames
	/// <summary>
	/// Copied from the const PkgAudio during type initialization. Reassigning this field later does
	/// not change PkgAudio, and PkgAudio itself cannot be reassigned.
	/// </summary>
	public static string PkgAudioDataName				= PkgAudio;
	/// <summary>
	/// A literal rather than a reference, since this class has no music const. The value equals the
	/// stem of PkgMusicConfigPath.
	/// </summary>
	public static string PkgMusicDataName				= "music";
	public static string PkgParticleDataName			= PkgParticle;
	public static string PkgCharacterDataName			= PkgCharacter;
	public static string PkgUIPanelDataName				= "uipanel";
	public static string PkgUIIconDataName					= "uiicon";
	public static string PkgCinemaDataName				= PkgCinema;
	public static string PkgLoadingDataName				= PkgLoading;
	public static string PkgBlockDataName				= PkgBlock;
	public static string PkgHeightDataName				= "height";
	public static string PkgConfigDataName				= "config";
	/// <summary>
	/// Same string as NameLangCN, so GetPath(PkgLangDataName) finds the entry NameLangCN
	/// registered.
	/// </summary>
	public static string PkgLangDataName				= "lang";
	#endregion

	#region SceneNames
	/// <summary>
	/// Static rather than const, and read by the static constructor. Its initializer has already
	/// run by then, so the registered key is "sheets". Reassigning this field afterwards leaves
	/// that entry keyed by the old value.
	/// </summary>
	public static string NameSheetData					= "sheets";
    /// 武器装备
	public static string NameSheetSlot					= "visualslot";
	#endregion

	#region ScenePath
	/// <summary>
	/// Each of the three scene values begins with an underscore. _height is the same word as
	/// PkgHeightDataName with an underscore in front.
	/// </summary>
	public static string SceneResMain					= "_res";
	public static string SceneResMedium					= "_medium";
	public static string SceneResHeight					= "_height";
	#endregion
    /// <summary>
    /// Runs once, after every static field initializer has finished, and before the first static
    /// field read, static method call or instance creation. It adds fourteen entries: nine
    /// game-config bundles, two UI panels, the Gray asset and two icon atlases. If any RegisterPath
    /// call throws, the type fails to initialize and every later access raises
    /// TypeInitializationException.
    /// </summary>
    static PkgSetting()
    {
        // Paths are built with literal slashes rather than Separator. "Data", "game", "sheets" and
        // ".assetbundle" combine into "Data/game/sheets.assetbundle".
        RegisterPath(NameSheetData, string.Format("{0}/{1}/{2}{3}", PkgRootPath, Path4GameCfg, NameSheetData, PkgSuffix));
        // Keyed by "config". The .json file named by PkgConfigConfigPath is a separate value and
        // is not registered.
        RegisterPath(PkgConfigDataName, string.Format("{0}/{1}/{2}{3}", PkgRootPath, Path4GameCfg, PkgConfigDataName, PkgSuffix));
        // The language bundles are added in the order wk, en, de, fr, ru, es and then the Chinese
        // default. Order does not affect lookups because every key is distinct, but a new alias
        // must not equal any key already added or Add throws.
        RegisterPath(NameLangWK, string.Format("{0}/{1}/{2}{3}", PkgRootPath, Path4GameCfg, NameLangWK, PkgSuffix));
        RegisterPath(NameLangEN, string.Format("{0}/{1}/{2}{3}", PkgRootPath, Path4GameCfg, NameLangEN, PkgSuffix));
        RegisterPath(NameLangDE, string.Format("{0}/{1}/{2}{3}", PkgRootPath, Path4GameCfg, NameLangDE, PkgSuffix));
        RegisterPath(NameLangFR, string.Format("{0}/{1}/{2}{3}", PkgRootPath, Path4GameCfg, NameLangFR, PkgSuffix));
        RegisterPath(NameLangRU, string.Format("{0}/{1}/{2}{3}", PkgRootPath, Path4GameCfg, NameLangRU, PkgSuffix));
        RegisterPath(NameLangES, string.Format("{0}/{1}/{2}{3}", PkgRootPath, Path4GameCfg, NameLangES, PkgSuffix));
        // The "lang" key comes from NameLangCN, so GetPath("lang") returns
        // "Data/game/lang.assetbundle".
        RegisterPath(NameLangCN, string.Format("{0}/{1}/{2}{3}", PkgRootPath, Path4GameCfg, NameLangCN, PkgSuffix));
        //登录界面
        RegisterPath(NameUILogin, string.Format("{0}/{1}/{2}{3}", PkgRootPath, Path4UI, NameUILogin, PkgUISuffix));
        //创建角色
        RegisterPath(NameUICreatePlayer, string.Format("{0}/{1}/{2}{3}", PkgRootPath, Path4UI, NameUICreatePlayer, PkgUISuffix));
        // UI assets use Path4UI and PkgUISuffix. "Gray" becomes "Data/gui/Gray.asset", in the same
        // pattern that makes login_panel "Data/gui/login_panel.asset".
        RegisterPath(NameUIGray, string.Format("{0}/{1}/{2}{3}", PkgRootPath, Path4UI, NameUIGray, PkgUISuffix));

        // Icon atlases use Path4Icon with PkgUISuffix, not PkgSuffix, giving
        // "Data/GUI/Icon/loading3.asset".
        RegisterPath(LoaingAtlasName1, string.Format("{0}/{1}/{2}{3}", PkgRootPath, Path4Icon, LoaingAtlasName1, PkgUISuffix));
        RegisterPath(LoaingAtlasName2, string.Format("{0}/{1}/{2}{3}", PkgRootPath, Path4Icon, LoaingAtlasName2, PkgUISuffix));
    }
    /// <summary>
    /// Adds the entry without checking first. Dictionary.Add throws ArgumentException when the
    /// alias is already a key and ArgumentNullException when the alias is null, while a null path
    /// is stored as given. RegisterPath never replaces an existing entry, so an alias keeps its
    /// first path.
    /// </summary>
    public static void RegisterPath(string alias, string path)
    {
        // Uses Add rather than the indexer, so a repeated alias throws instead of quietly
        // overwriting the earlier path.
        PathFinder.Add(alias, path);
    }
    /// <summary>
    /// Uses TryGetValue, so an unknown alias gives null instead of throwing. For example,
    /// GetPath("main_interface_panel") is null unless something registered it. A null alias still
    /// throws ArgumentNullException. The default comparer is case sensitive, so "gray" does not
    /// find "Gray".
    /// </summary>
    public static string GetPath(string alias)
    {
        string res;
        // On a miss TryGetValue leaves res at null, the default for string, and that null goes
        // back to the caller.
        PathFinder.TryGetValue(alias,out res);
        return res;
    }

}
