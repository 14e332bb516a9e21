/*
 * Holds the data behind the player context menu and duels: the target player's identity and stats
 * set by InitInfo, the menu buttons loaded from XML, the duel configuration and the current duel
 * notice. Init registers two config loaders. LoadPlayMenuConfig fills the button list and sorts it
 * by slot, and GetMenuInfo re-sorts it for a player on another gateway. Duel notices go through
 * SetPlayerDuelClass, which builds a DuelClass and records whether the local character is the
 * promoter, the receiver or neither; IsWattingDuel reads that state. The remaining getters read
 * the duel config with zero or empty fallbacks, and GetHornSpeed maps a horn count to a speed
 * taken from a client setting.
 */
using System.Collections.Generic;
using System.Xml;
using Common;
using ZentaRix;
using Assets.Scripts.Logic.Utility;

namespace FenteDex
{
    /// <summary>
    /// 决斗界面玩家
    /// </summary>
    public class DuelPlayerInfo
    {
        /// <summary>
        /// 逻辑服ID
        /// </summary>
        public uint m_GateWayId;
        /// <summary>
        /// 角色ID
        /// </summary>
        public uint m_RoleId;
        /// <summary>
        /// 玩家ID
        /// </summary>
        public ulong m_PlayerId;
        /// <summary>
        /// 玩家战斗力
        /// </summary>
        public uint m_PlayerBattleScore;
        /// <summary>
        /// 玩家等级
        /// </summary>
        public uint m_PlayerLevel;
        /// <summary>
        /// 玩家昵称
        /// </summary>
        public string m_PlayerName;
        /// <summary>
        /// 挑战信息
        /// </summary>
        public string m_ChallengeInfoStr;
        /// <summary>
        /// 消耗品名字
        /// </summary>
        public string m_CostSheetName;
        /// <summary>
        /// 头像
        /// </summary>
        public string m_PlayerIcon;
        /// <summary>
        /// 职业
        /// </summary>
        public ERole m_PlayerRole;
        /// <summary>
        /// 性别
        /// </summary>
        public ESex m_PlayerSex;
    }

    /// <summary>
    /// 决斗信息类
    /// </summary>
    public class DuelClass
    {
        /// <summary>
        /// 谁是挑战者
        /// </summary>
        public EWhichDuel m_WhichDuel;
        /// <summary>
        /// 结束时间
        /// </summary>
        public int m_EndTime = 0;
        /// <summary>
        /// 挑战者
        /// </summary>
        public DuelPlayerInfo m_PromoterInfo;
        /// <summary>
        /// 接受者
        /// </summary>
        public DuelPlayerInfo m_ReceiveInfo;
    }

    public class PlayMenuInfo
    {
        public int Slot;                           // 排序
        public string FunctionStr;                 // 功能描述
        public string Atlas;                       // 菜单图集
        public string Sprite1;                     // 按钮图标
        public string Sprite2;                     // 按钮高亮图标
        public Common.TClickMenu Type;             // 功能类型
        public bool IsShowSpan;                    // 判断是否显示在跨服聊天上

    }


    public class PlayerMenuManager : Singleton<PlayerMenuManager>
    {
        /// <summary>
        /// Static flag that OnPlayerMove reads to decide whether the menu panel needs closing.
        /// </summary>
        public static bool IsMenuOnShow = false;    //玩家菜单是否显示

        private ulong  mFullId = 0;                        //角色全服Id
        private uint   mServerId = 0;                      // 角色所在区域服务器
        private uint   mLoginServerId = 0;                 // 角色邻近区域服务器
        private string mPlayerName = string.Empty;         // 角色名
        private ushort mTeamId = 0;						   // 组队Id
        private uint   mShortId = 0;                       // 角色该服内的Id
        private int    mPower = 0;						   // 战力
        private int    mCamp = 0;						   // 战场(国家)
        private string mChatTitle = string.Empty;			// 聊天框内称号
        private string mGuildName = string.Empty;           // 联盟名称
        private ERole mRole = ERole.unknown;				// 职业
        private ESex  mSex = ESex.NoSex;                   // 性别
        private string mServerName = string.Empty;         // 名字
        private string mHeadName = string.Empty;
        private bool  mIsOnLine = true;                    // 是否在线
        private int   mLevel = 0;                          // 等级

        /// <summary>
        /// Filled from the IconSize element of the menu config and used by GetIconString.
        /// </summary>
        private float    mIconWidth;                          // 小图标宽
        private float    mIconHeight;                         // 小图标高

        /// <summary>
        /// Sorted by Slot after loading, and GetMenuInfo may reorder it in place.
        /// </summary>
        private List<PlayMenuInfo> mPlayMenuInfoList = new List<PlayMenuInfo>();
        
        /// <summary>
        /// Fills all target fields in one call. A serverId of 0 means the active gateway, and the
        /// friend type is looked up again on every call.
        /// </summary>
        public void InitInfo(ulong playerId, string name = "", ushort teamid = 0, int power = 0, string guildName = "", int camp = 0, 
            ERole role = ERole.unknown, ESex sex = ESex.NoSex, int level = 0, bool isOnLine = true, string headName="", uint serverId=0 )
        {
            PlayerId = playerId;
            PlayerName = name;
            TeamId = teamid;
            Power = power;
            GuildName = guildName;
            Camp = camp;
            Role = role;
            Sex = sex;
            Level = level;
            mIsOnLine = isOnLine;
            mHeadName = headName;
            mServerId = serverId == 0 ? (uint)Singleton<ServiceManager>.GetInstance().ActiveGatewayID : serverId;
            mFriendType = Singleton<FriendManager>.GetInstance().IsFriendOrBlackOrLast(PlayerId);  // 玩家或者好友
        }
        //------------------------------------------------
        // 是否在线
        public bool IsOnLine
        {
            get
            {
                return mIsOnLine;
            }
        }
        /// <summary>
        /// 判断玩家是不是好友
        /// </summary>
        public bool IsFriend
        {
            get
            {
                return Singleton<FriendManager>.GetInstance().IsFriend(mFullId);
            }
        }
        //--------------------------------------------------
        // 玩家Id
        public ulong PlayerId
        {
            get
            {
                return mFullId;
            }
            set
            {
                mFullId = value;
            }
        }
        // 区域服务器Id
        public uint PlayerGatewayId
        {
            get { return mServerId; }
            set
            {
                mServerId = value;
            }
        }

        public uint PlayerLoginGatewayId
        {
            get { return mLoginServerId; }
            set
            {
                mLoginServerId = value;
            }
        }
        /// <summary>
        /// Reads the client's selected character on each access. Nothing is stored here.
        /// </summary>
        public CharSummary CharSummary 
        {
            get
            {
                return Singleton<GameClient>.GetInstance().GetSelectChar();
            }
        }
        // 角色姓名
        public string PlayerName
        {
            get
            {
                return mPlayerName;
            }
            set
            {
                mPlayerName = value;
            }
        }
        public int Level
        {
            get
            {
                return mLevel;
            }
            set
            {
                mLevel= value;
            }
        }
        //聊天称号
        public string ChatTiTle
        {
            get
            {
                return mChatTitle;
            }
            set
            {
                mChatTitle = value;
            }
        }
        // 队伍Id
        public ushort TeamId
        {
            get
            {
                return mTeamId;
            }
            set
            {
                mTeamId = value;
            }
        }
        /// <summary>
        /// 角色该服内的id
        /// </summary>
        public uint ShortId
        {
            get { return mShortId; }
            set
            {
                mShortId = value;
            }
        }
        // 战力
        public int Power
        {
            get { return mPower; }
            set
            {
                mPower = value;
            }
        }
        // 战场
        public int Camp
        {
            get { return mCamp; }
            set
            {
                mCamp = value;
            }
        }
        /// <summary>
        /// Camps 1 to 4 map to the string key "SSCamp" plus the number, and any other value maps to
        /// "Non". For example, 3 gives "SSCamp3", while 0 or 7 give "Non".
        /// </summary>
        public string GetCampInfo()
        {
            int camp = this.Camp;
            if (camp <= 0 || camp >= 5)
            {
                camp = 0;
            }
            string campString = camp == 0 ? "Non" : "SSCamp" + camp;
            return T3StringManager.StringManagerParser.instance().GetStaticStringVal(campString);
        }
        // 工会名
        public string GuildName
        {
            get { return mGuildName; }
            set
            {
                mGuildName = value;
            }
        }
        // 职业
        public ERole Role
        {
            get
            {
                return mRole;
            }
            set
            {
                mRole = value;
            }
        }
        // 头像名字
        public string HeadName
        {
            get
            {
                return mHeadName;
            }
            set
            {
                mHeadName = value;
            }
        }
        // 性别
        public ESex Sex
        {
            get
            {
                return mSex;
            }
            set
            {
                mSex = value;
            }
        }
        // 服务器Id
        public string ServerName
        {
            get
            {
                return mServerName;
            }
            set
            {
                mServerName = value;
            }
        }

        /// <summary>
        /// 获得菜单  两层 1、按钮插入排序 slot   2、如果是本服 按 slot     如果是跨服上方按钮按 slot  跨服下方不显示的按钮按slot 下方显示的按钮按slot
        /// </summary>
        public List<PlayMenuInfo> GetMenuInfo()
        {
            // For a player whose gateway differs from the active one, buttons flagged IsShowSpan
            // move ahead of the rest, and each group stays ordered by Slot. The sort happens in
            // place on the shared list, so later calls for a same-gateway player also get that
            // order until the config is loaded again.
            if (PlayerMenuManager.Instance.PlayerGatewayId != Singleton<ServiceManager>.GetInstance().ActiveGatewayID)
            {
                mPlayMenuInfoList.Sort(CompareSpan);
            }
            return mPlayMenuInfoList;
        }

        /// <summary>
        /// Resets the target id and registers the menu and duel config loaders. The button list and
        /// the duel config stay empty until those loaders run.
        /// </summary>
        public void Init()
        {
            mFullId = 0;
            Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCMenuFunction, "menu_function", LoadPlayMenuConfig, null);
            Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eDuelConfig, "duel_config", LoadDuelConfig, null);
        }

        /// <summary>
        /// 获得图标字符串
        /// </summary>
        public string GetIconString(string atlas, string Sprite)//特殊前缀 [I=宽,高]图集id:图标名字[/I] 
        {
            // Example: width 24, height 20, atlas "A" and sprite "s" give "[I=1,24,20]#A:s[/I]"
            // followed by two spaces.
            string iconString = "[I=1," + mIconWidth + "," + mIconHeight
                + "]#" + atlas + ":" + Sprite + "[/I]  ";
            return iconString;
        }

        public void Clear()
        {
            // Resets only the id and the name. The other target fields keep their last values
            // until the next InitInfo.
            mFullId = 0;
            mPlayerName = string.Empty;
        }

        public void OnPlayerMove()
        {
            if (PlayerMenuManager.IsMenuOnShow)
            {
                GameUIManager.instance.CloseWindowToRollback("player_menu_panel");
            }
        }

        public uint GetShortId()
        {
            // Drops the low 24 bits and keeps the next 32. For example, an id of (7 << 24) + 5
            // gives 7. This value is computed from mFullId and does not read mShortId.
            return (uint)(mFullId >> 24);
        }

        private void LoadPlayMenuConfig(string xmlText)
        {
            // Clearing first makes a reload replace the buttons instead of appending to them.
            if (this.mPlayMenuInfoList != null)
            {
                this.mPlayMenuInfoList.Clear();
            }
            else
            { 
                this.mPlayMenuInfoList = new List<PlayMenuInfo>();
            }

            // The XML is read forward only. MoveToContent skips non-content nodes, so the name
            // checks below see the next element.
            XmlReader reader = XmlReader.Create(new System.IO.StringReader(xmlText));
            if (reader == null)
            {
                return;
            }
            while(reader.Read())
            {
                // IconSize width and height are parsed as integers and stored as floats. A value
                // that fails to parse is logged and leaves the previous size in place.
                if (reader.MoveToContent() == XmlNodeType.Element && reader.Name == "IconSize" )
                {
                    if (reader.HasAttributes)
                    {
                        try
                        {
                            if (reader.GetAttribute("Width") != null)
                            { 
                                mIconWidth = System.Convert.ToInt32(reader.GetAttribute("Width"));
                            }
                            if (reader.GetAttribute("Height") != null)
                            {
                                mIconHeight = System.Convert.ToInt32(reader.GetAttribute("Height"));
                            }
                        }
                        catch (System.Exception ex)
                        {
                            DebugLog.LogException(ex.Message.ToString());
                        }
                    }
                }else if (reader.MoveToContent() == XmlNodeType.Element && reader.Name == "MunuFunction")
                {
                    // Each MunuFunction element becomes one entry, even with no attributes. A Slot
                    // or Type that fails to parse is logged and stays at 0.
                    PlayMenuInfo info = new PlayMenuInfo();
                    if (reader.HasAttributes)
                    {
                        if (reader.GetAttribute("Slot") != null)
                        {
                            try
                            {
                                info.Slot = System.Convert.ToInt32(reader.GetAttribute("Slot"));
                            }
                            catch (System.Exception ex)
                            {
                                DebugLog.LogException(ex.Message.ToString());
                            }
                        }
                        if ( reader.GetAttribute("FunctionStr") != null)
                        { 
                            info.FunctionStr = reader.GetAttribute("FunctionStr");
                        }
                        if ( reader.GetAttribute("Atlas") != null)
                        { 
                            info.Atlas = reader.GetAttribute("Atlas");
                        }
                        if ( reader.GetAttribute("Sprite1") != null)
                        { 
                            info.Sprite1 = reader.GetAttribute("Sprite1");
                        }
                        if ( reader.GetAttribute("Sprite2") != null)
                        { 
                            info.Sprite2 = reader.GetAttribute("Sprite2");
                        }
                        if (reader.GetAttribute("Type") != null)
                        {
                            try
                            {
                                info.Type = (TClickMenu)System.Convert.ToInt32(reader.GetAttribute("Type"));
                            }
                            catch (System.Exception ex)
                            {
                                DebugLog.LogException(ex.Message.ToString());
                            }
                        }
                        if ( reader.GetAttribute("IsShowSpan") != null)
                        {
                            string isShowSpanStr = reader.GetAttribute("IsShowSpan");
                            info.IsShowSpan = System.Convert.ToBoolean(isShowSpanStr);
                        }
                    }
                    mPlayMenuInfoList.Add(info);
                }
            }
            reader.Close();
            // Sorts by Slot in ascending order. Entries with equal slots may end up in any order,
            // because List.Sort is not stable.
            mPlayMenuInfoList.Sort(Compare);
        }
        #region 决斗相关
        /// <summary>
        /// 加载决斗配置表
        /// </summary>
        /// <param name="xmlText"></param>
        private void LoadDuelConfig(string xmlText)
        {
            try
            {
                // On failure the error is logged, and the previously loaded config, or null, stays
                // in place.
                m_DuelConfig = GenericXmlSerializer.ReadFromXmlString<ZentaRix.PBConfigDuel>(xmlText);
            }
            catch (System.Exception e)
            {
                DebugLog.LogError(e.ToString());
            }
        }

        /// <summary>
        /// 获得决斗开启等级
        /// </summary>
        /// <returns></returns>
        public int GetDuelLevel()
        {
            // Until the duel config has loaded, this getter and the ones below return 0 or an
            // empty string.
            if (m_DuelConfig == null)
            {
                return 0;
            }
            return m_DuelConfig.duellvl;
        }

        /// <summary>
        /// 获得跨服聊天开启等级
        /// </summary>
        /// <returns></returns>
        public int GetSpanSpeakeLevel()
        {
            if (m_DuelConfig == null)
            {
                return 0;
            }
            return m_DuelConfig.spanchatlvl;
        }

        public string GetSpanChaatCostSheetName()
        {
            if (m_DuelConfig == null)
            {
                return string.Empty;
            }
            return m_DuelConfig.spanhorn_item;
        }

        /// <summary>
        /// 获得决斗Sheet
        /// </summary>
        /// <returns></returns>
        public string GetDuelCostSheetName()
        {
            if (m_DuelConfig == null)
            {
                return string.Empty;
            }
            return m_DuelConfig.duel_item;
        }
        
        /// <summary>
        /// 获得鄙视消息数量
        /// </summary>
        /// <returns></returns>
        public int GetScornCostNum()
        {
            if (m_DuelConfig == null)
            {
                return 0;
            }
            return m_DuelConfig.despise_cnt;
        }

        /// <summary>
        /// 当前决斗信息
        /// </summary>
        public DuelClass m_DuelPlayerInfoClass;
        #endregion
        /// <summary>
        /// Ascending Slot order, used once the menu config has been parsed.
        /// </summary>
        private int Compare(PlayMenuInfo a, PlayMenuInfo b)
        {
            if (a.Slot > b.Slot)
            {
                return 1;
            }
            else if (a.Slot < b.Slot)
            {
                return -1;
            }
            return 0;
        }

        public int CompareSpan(PlayMenuInfo a, PlayMenuInfo b)
        {
            // Example: a with IsShowSpan true and Slot 5, against b with IsShowSpan false and Slot
            // 1, returns -1, so a comes first. Only equal flags fall through to the Slot
            // comparison.
            int aSpanint = a.IsShowSpan ?  1 : 0;
            int bSpanint = b.IsShowSpan ?  1 : 0;
            if (aSpanint != bSpanint)
            {
 	            if (aSpanint > bSpanint)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            if (a.Slot > b.Slot)
            {
                return 1;
            }
            else if (a.Slot < b.Slot)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Result of FriendManager.IsFriendOrBlackOrLast, set by InitInfo.
        /// </summary>
        public int mFriendType;
        #region 决斗
        /// <summary>
        /// 决斗是否开启
        /// </summary>
        public bool mDuelIsOpened;

        /// <summary>
        /// 决斗结束时间
        /// </summary>
        public uint mDuelEndTime;
        public void SetPlayerDuelClass(PBMsgDuelInfoNotice notice)
        {
            if (notice == null)
            {
                return;
            }
            // Both sides start as empty objects. A side missing from the notice therefore keeps
            // role id 0 and default fields.
            DuelClass newClassInfo = new DuelClass();
            if (newClassInfo.m_PromoterInfo == null)
            {
                newClassInfo.m_PromoterInfo = new DuelPlayerInfo();
            }

            if (newClassInfo.m_ReceiveInfo == null)
            {
                newClassInfo.m_ReceiveInfo = new DuelPlayerInfo();
            }

            // Each side gets its own localised challenge text: "duel_promoter_des" for the source
            // and "duel_accept_des" for the target.
            if (notice.src_duel != null)
            {
                string name = T3StringManager.StringManagerParser.instance().GetStaticStringVal("duel_promoter_des");
                SetDuelPlayerInfo(newClassInfo.m_PromoterInfo, name, notice.src_duel.gatewayid, notice.src_duel.battle, notice.src_duel.name,
                notice.src_duel.roleid, notice.src_duel.char_id, (ESex)(int)notice.src_duel.gender, (ERole)(int)notice.src_duel.role, notice.src_duel.icon, notice.src_duel.level);
            }

            if (notice.dec_duel != null)
            {
                string name2 = T3StringManager.StringManagerParser.instance().GetStaticStringVal("duel_accept_des");
                SetDuelPlayerInfo(newClassInfo.m_ReceiveInfo, name2, notice.dec_duel.gatewayid, notice.dec_duel.battle, notice.dec_duel.name,
                 notice.dec_duel.roleid, notice.dec_duel.char_id, (ESex)(int)notice.dec_duel.gender, (ERole)(int)notice.dec_duel.role, notice.dec_duel.icon, notice.dec_duel.level);
            }

            // The promoter check runs first, so if both role ids match the local one, the result
            // is promoter. If neither matches, the result is e_None.
            if (newClassInfo.m_PromoterInfo.m_RoleId == Singleton<GameClient>.Instance.UserRoleId)
            {
                newClassInfo.m_WhichDuel = EWhichDuel.e_Promoter;
            }
            else if (newClassInfo.m_ReceiveInfo.m_RoleId == Singleton<GameClient>.Instance.UserRoleId)
            {
                newClassInfo.m_WhichDuel = EWhichDuel.e_Accept;
            }
            else
            {
                newClassInfo.m_WhichDuel = EWhichDuel.e_None;
            }
            // Stored on the singleton instance and replaced whole on each notice. The end time is
            // copied unchanged from the notice.
            Singleton<PlayerMenuManager>.GetInstance().m_DuelPlayerInfoClass = newClassInfo;
            mDuelEndTime = notice.endtime;
        }

        /// <summary>
        /// 使决斗玩家信息有效
        /// </summary>
        /// <param name="playerInfo">要定义的对象</param>
        /// <param name="challengeStr">挑战信息</param>
        /// <param name="gateWayId">服务器ID</param>
        /// <param name="playerScore">战斗力</param>
        /// <param name="playerName">昵称</param>
        /// <param name="roleId">角色ID</param>
        /// <param name="playerId">玩家ID</param>
        /// <param name="sex">性别</param>
        /// <param name="role">职业</param>
        /// <param name="headIcon">玩家头像</param>
        public void SetDuelPlayerInfo(DuelPlayerInfo playerInfo, string challengeStr, uint gateWayId, uint playerScore, string playerName, uint roleId, ulong playerId, ESex sex, ERole role, string headIcon, uint playerLevel)
        {
            if (playerInfo == null)
            {
                playerInfo = new DuelPlayerInfo();
            }
            // Every field is overwritten. The cost item name comes from the duel config, not from
            // the notice.
            playerInfo.m_ChallengeInfoStr = challengeStr;
            playerInfo.m_CostSheetName = PlayerMenuManager.Instance.GetDuelCostSheetName();
            playerInfo.m_GateWayId = gateWayId;
            playerInfo.m_PlayerBattleScore = playerScore;
            playerInfo.m_PlayerIcon = headIcon;
            playerInfo.m_PlayerId = playerId;
            playerInfo.m_PlayerName = playerName;
            playerInfo.m_PlayerRole = role;
            playerInfo.m_PlayerSex = sex;
            playerInfo.m_RoleId = roleId;
            playerInfo.m_PlayerLevel = playerLevel;
        }
        /// <summary>
        /// 决斗中
        /// </summary>
        /// <returns></returns>
        public bool IsWattingDuel()
        {
            // Counts as waiting only when duel info exists and the end time is nonzero. The
            // message depends on the local side, and e_None returns true without showing a
            // message.
            if (m_DuelPlayerInfoClass != null && mDuelEndTime != 0)
            {
                if (m_DuelPlayerInfoClass.m_WhichDuel == EWhichDuel.e_Accept)
                {
                    MessageCodeMgr.Instance.ShowMessage("DUEL_WATTING_ACCTPT");
                }
                else if (m_DuelPlayerInfoClass.m_WhichDuel == EWhichDuel.e_Promoter)
                {
                    MessageCodeMgr.Instance.ShowMessage("DUEL_WATTING_PROMTER");
                }
                return true;
            }
            return false;

        }
        /// <summary>
        /// 发起决斗配置表
        /// </summary>
        private ZentaRix.PBConfigDuel m_DuelConfig = null;

        #endregion

        public float m_HornSpeed;
        public float GetHornSpeed(int hornNum)
        {
            float value = 1.0f;
            // The setting holds "threshold,speed" pairs separated by ";", for example
            // "1,1.0;3,1.5;5,2.0". An empty setting gives 1.0.
            string tempStr = xyjClient.Setting.HornSpeed;
            if (string.IsNullOrEmpty(tempStr))
            {
                return value;
            }

            string[] tempBreak = tempStr.Split(';');
            if (tempBreak == null)
            {
                return value;
            }

            for (int i = 0; i < tempBreak.Length; i++)
            {
                if (string.IsNullOrEmpty(tempBreak[i]))
                {
                    continue;
                }

                string[] tempBreakOne = tempBreak[i].Split(',');
                if (tempBreakOne == null)
                {
                    continue;
                }
                // Entries that do not split into exactly two parts on "," are skipped.
                if (tempBreakOne.Length != 2)
                { 
                    continue;
                }

                int id = 1;
                // A threshold that fails to parse becomes 0 through TryParse, so it matches any
                // hornNum of 0 or more.
                int.TryParse(tempBreakOne[0], out id);
                // Every pair whose threshold is at most hornNum overwrites value, so the last
                // matching pair in the string wins. With the example above and hornNum 4, the
                // result is 1.5; with hornNum 0, it stays 1.0.
                if (id <= hornNum)
                {
                    // A speed that fails to parse sets value to 0.
                    float.TryParse(tempBreakOne[1], out value);
                }
            }
            return value;
        }
    }
}
