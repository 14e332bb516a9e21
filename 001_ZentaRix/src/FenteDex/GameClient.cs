/*
 * Sets up and runs the client side of the game session: it owns the network manager, keeps the
 * character list received at login, tracks the current map and the player's reference position,
 * and opens web pages on client events. Construction runs Initialize, which creates the NetManager
 * and core singletons, hooks UpdateChanges as the network change callback and registers the event
 * handlers. InitMsg must then receive the message XML before any server message can be routed, and
 * UpdateGameClient pumps the network each frame. Static helpers convert between integer server
 * coordinates and float client coordinates using the map id. The classes at the end are
 * XML-serialized configuration records for level ranges, scores, icons and help entries.
 */
#define EXCEPTION_OUT

using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Collections;
using System.Net.Sockets;
using T3Network;
using T3MsgHandle;
using UnityEngine;
using Cymen;
using Common;

namespace FenteDex
{
    /// <summary>
    /// Holds every session-wide client value in one singleton instance, so all callers share the
    /// same map id, character list and network manager.
    /// </summary>
    public class GameClient : Singleton<GameClient>
    {
        public GambleManager gambleManger;
 
        /// <summary>
        /// Created in Initialize and used by nearly every member; calling anything that touches it
        /// before construction finishes would fail.
        /// </summary>
        private NetManager _NetMgr;
        /// <summary>
        /// Filled only by SerialLoginCharSummarysEX; GetSelectChar and GetAutoSelectIndex search it
        /// by comparing RoleID with mUserRoleID.
        /// </summary>
        private List<CharSummary> CharSummarys = new List<CharSummary>();
        private ushort mMapID;
        private ushort mLastMapID;

        /// <summary>
        /// Client-space position written by SetReferencePosition through ServerPosToClientPos, so
        /// it is already relative to the current map tile.
        /// </summary>
        public float mRefPoseX;
        public float mRefPoseY;
        public float mRefPoseZ;
        public float mRefPoseOrg;
        /// <summary>
        /// Client-space pet position written by SetPetReferencePosition; the pet is placed 0.05
        /// above the stored Y.
        /// </summary>
        public float mPetRefPosX;
        public float mPetRefPosY;
        public float mPetRefPosZ;

        public bool mIsLogin;
        public bool mIsNewPlayer;
        /// <summary>
        /// Holds the gender after ConvertGenderToClient, set by both random-name loaders.
        /// </summary>
        public int mRolesex;
        private ulong mUserRoleID;
        public int LineId = -1;

        public List<string> ManRoles = new List<string>();
        public int curManNameIndex = -1;

        public List<string> LadyRoles = new List<string>();
        public int curLadyNameIndex = -1;

        /// <summary>
        /// Pool consumed by getRandomName, which removes each name it hands out, so the pool
        /// shrinks until it is reloaded.
        /// </summary>
        public List<string> randomNames = new List<string>();
        public int curRandomName = -1;

        //for time
        public static float sfTimeStart = 0;

        public NetManager GetNetManager()
        {
            return _NetMgr;
        }

        public GameClient()
        {
            Initialize();
        }

        /// <summary>
        /// The setter only stores the value; the map-change side effects (quest icon reset, scene
        /// load) happen in SetReferencePosition, not here.
        /// </summary>
        public ushort MapID
        {
            get
            {
                return mMapID;
            }

            set
            {
                mMapID = value;
            }
        }

        public ushort LastMapID
        {
            get
            {
                return mLastMapID;
            }

            set
            {
                mLastMapID = value;
            }
        }

        public bool ServiceConnected
        {
            get
            {
                return _NetMgr.IsConnected();
            }
        }

        public ulong UserRoleId
        {
            get
            {
                return mUserRoleID;
            }
            set
            {
                mUserRoleID = value;
            }
        }

        /// <summary>
        /// Returns the summary whose RoleID equals mUserRoleID, or null when no summary matches or
        /// the list is empty.
        /// </summary>
        public CharSummary GetSelectChar()
        {
            for (int i = 0; i < CharSummarys.Count; i++)
            {
                if (CharSummarys[i].RoleID == mUserRoleID)
                {
                    return CharSummarys[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Same search as GetSelectChar but returns the position in the list, or -1 when nothing
        /// matches.
        /// </summary>
        public int GetAutoSelectIndex()
        {
            for (int i = 0; i < CharSummarys.Count; i++)
            {
                if (CharSummarys[i].RoleID == mUserRoleID)
                {
                    return i;
                }
            }
            return -1;
        }

        public int GetSummaryCount()
        {
            return CharSummarys.Count;
        }

        /// <summary>
        /// Returns null for any index outside 0..Count-1 instead of throwing.
        /// </summary>
        public CharSummary GetCharSummary(int index)
        {
            if (CharSummarys == null)
                return null;
            if (index < 0 || index >= CharSummarys.Count)
                return null;
            return CharSummarys[index];
        }

        public void SerialNoCharSummarys()
        {
            CharSummarys.Clear();
        }

        /// <summary>
        /// Formats the current map id in brackets, so map 12 is looked up as "[12]"; the prompt is
        /// allowed when the setting is null or does not contain that token.
        /// </summary>
        public bool isCanShowKillPlayerPrompt()
        {
            if (xyjClient.Setting.CannotShowKillPlayerPromptMapId == null)
            {
                return true;
            }
            string mapId = string.Format("[{0}]",MapID.ToString());
            if (xyjClient.Setting.CannotShowKillPlayerPromptMapId.Contains(mapId))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false when the current map appears in the BattleMap setting, and true when the
        /// setting is null or has no match.
        /// </summary>
        public bool isCanShowSelectTargetInfo()
        {
            if(xyjClient.Setting.BattleMap == null)
            {
                return true;
            }
            for(int i = 0;i<xyjClient.Setting.BattleMap.Count;++i)
            {
                if(xyjClient.Setting.BattleMap[i] == MapID)
                {
                    return false;
                }
            }
            return true;
        }

        public void Clear()
        {
            CharSummarys.Clear();
        }
        /// <summary>
        /// Rebuilds the character list from the login reply, then notifies the server-list and
        /// create-player managers.
        /// </summary>
        public void SerialLoginCharSummarysEX(List<LoginCharSummary> charSummaryList,uint uNewPlayerRole=0)
        {
            // The early return keeps the old contents when the list itself is null; the list is
            // created in its field initializer.
            if (CharSummarys == null)
                return;

            CharSummarys.Clear();
            int count = charSummaryList ==null?0:charSummaryList.Count;

            //non role
            if (count == 0)
            {
                if (MenuManager.GetInstance().m_IsTempLogin) //temp login
                {
                    GameStateManager.GetInstance().GetRandomRoleName(0, 10);
                }
                else    //not temp login, must create player
                {
                    CreatePlayerManager.GetInstance().ResponseNoChar();
                }
                return;
            }
            List<MyServerInfo> mServerInfos = new List<MyServerInfo>();
            for (int i = 0; i < count; i++)
            {
                LoginCharSummary charSummary = charSummaryList[i];
                // Null entries are skipped, so the summary list and the server info list can be
                // shorter than count.
                if (charSummary == null)
                {
                    continue;
                }

                CharSummary roleInfo = new CharSummary();

                roleInfo.CharacterSlot = (byte)charSummary.char_Slot;
                roleInfo.CharID = charSummary.char_id;     
                roleInfo.RoleID = charSummary.role_id;
                roleInfo.DeleteCountDown = charSummary.delete_time;
                // Non-zero values map to true, zero to false.
                roleInfo.HasEditSession = charSummary.edit_session == 0 ? false : true;
                roleInfo.InRingSession = charSummary.in_ring_session == 0 ? false : true;
                roleInfo.IsNewPlayer = false;      
                roleInfo.Level = charSummary.level;
                roleInfo.Location = charSummary.location;
                roleInfo.LoginState = (TLoginState)charSummary.state;
                roleInfo.MainLand = charSummary.newbieland;          
                roleInfo.Name = charSummary.name;
                roleInfo.People = (int)charSummary.people;
                roleInfo.PosX = charSummary.pos_x;              
                roleInfo.PosY = charSummary.pos_y;
                roleInfo.RoleID = charSummary.role_id;              
                roleInfo.SheetID = charSummary.sheet_id;
                roleInfo.Title = (int)charSummary.title;                

                roleInfo.VisualPropA.VProperty64 = charSummary.visual_prop_a;
                roleInfo.VisualPropB.VProperty64 = charSummary.visual_prop_b;
                roleInfo.VisualPropC.VProperty64 = charSummary.visual_prop_c;

                // The camp type is read from VisualPropB, so it must come after
                // VisualPropB.VProperty64 has been assigned just above.
                roleInfo.mCampType = (ESSCampType)roleInfo.VisualPropB.SSCampType;
                roleInfo.CreateTime = charSummary.create_time;

                CharSummarys.Add(roleInfo);
          
                // The role whose id equals uNewPlayerRole is flagged as new and reported to the
                // platform SDK once, during this rebuild.
                if (roleInfo.RoleID == uNewPlayerRole)
                {
                    roleInfo.IsNewPlayer = true;
                    PlatformManger.instance.SDKCreateRole(roleInfo);
                }

                // Each character also becomes a MyServerInfo for the active gateway, carrying sex,
                // level, name and role id; the role id is cast to int.
                MyServerInfo msi = new MyServerInfo();
                msi.gw = ServiceManager.GetInstance().ActiveGatewayID;
                msi.rg = roleInfo.VisualPropC.Sex;
                msi.rl = (int)roleInfo.Level;
                msi.rn = roleInfo.Name;
                msi.ro = (int)roleInfo.RoleID;
                mServerInfos.Add(msi);

            }

            ServiceManager.GetInstance().DealHaveCharSer(mServerInfos);            

            // A zero uNewPlayerRole means a plain summary reply, which triggers
            // ResponseCharSummary; after a role was just created the call is skipped.
            if (uNewPlayerRole == 0)
            {
                CreatePlayerManager.GetInstance().ResponseCharSummary();
            }
        }



        /// <summary>
        /// Returns false and logs when the stream is null; otherwise OtherCharManager reads from
        /// the stream and the result is true.
        /// </summary>
        public bool SerialOtherChar(ref BitMemStream stream)
        {
            if (stream == null)
            {
                Debug.LogWarning("OtherChar stream is null!!");
                return false;
            }
            OtherCharManager.GetInstance().Serial(ref stream);
            return true;
        }

        public bool SerialGamble(ref BitMemStream stream)
        {
            if (stream == null)
            {
                Debug.LogWarning("Gamble stream is null!!");
                return false;
            }
            // The gamble manager is created lazily on the first gamble message and reused
            // afterwards.
            if (gambleManger == null)
            {
                gambleManger = new GambleManager();
            }
            gambleManger.Serial(ref stream);
            return true;
        }

        public static void TmStart()
        {
            sfTimeStart = Time.realtimeSinceStartup;
        }

        //for debug
        public static void TmEnd(string sInfo, float fThreshold = 0.0f)
        {
            // Elapsed time replaces the start value; for example a start at 10.0 s and an end at
            // 10.25 s with threshold 0.1 logs TIME[0.250000].
            sfTimeStart = Time.realtimeSinceStartup - sfTimeStart;
            if (sfTimeStart >= fThreshold)
            {
                ClientCommon.Log(">>>>>>>>>>>>>>>>>>>>>>>>>>>>>======= TIME[" + sfTimeStart.ToString("f6") + "]" + sInfo);
            }
        }

        /// <summary>
        /// Returns the larger of the X and Z differences, ignoring height; points (0,0,0) and
        /// (3,5,-4) give max(3,4) = 4.
        /// </summary>
        public static float GetDistanceProx(Vector3 v1, Vector3 v2)
        {
            return Math.Max(Math.Abs(v1.x - v2.x), Math.Abs(v1.z - v2.z));
        }

        /// <summary>
        /// Called by the constructor; the singletons created here must exist before messages or
        /// changes arrive.
        /// </summary>
        public void Initialize()
        {
            _NetMgr = new NetManager();
            DBRoot.CreateInstance();
            EntityManager.CreateInstance();
            AvatarManager.CreateInstance();
            ProjectorShadowManager.CreateInstance();
            // Hooks UpdateChanges as the NetManager's change callback so queued entity changes are
            // applied here.
            _NetMgr.CbUpdateChanges = UpdateChanges;
            QuestIconManager.GetInstance();

            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEOPENURL, OpenUrl);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GECOMMENT, OnComment);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEGotoBbs, OpenBBS);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GENPCServiceNotOpen, ServiceNotOpen);
            ClientEventManager.GetInstance().AddProcessFunction(GameEventID.GEWebEvent, OpenWebEvent);
        }

        /// <summary>
        /// Does nothing on null; otherwise the generic message layout must be loaded before the
        /// handlers register, because registration adds delegates by message name.
        /// </summary>
        public void InitMsg(byte[] msgXml)
        {
            if (msgXml == null)
            {
                return;
            }
            _NetMgr.InitGenericMsg(msgXml);
            // The boolean results of registration are ignored, so a handler group that fails
            // part-way stays partly registered.
            RegisterMessageHandler(new MsgEntity());
            RegisterMessageHandler(new MsgClient());
            RegisterMessageHandler(new MsgDatabase());
            RegisterMessageHandler(new MsgItem());
            RegisterMessageHandler(new MsgActor());
            RegisterMessageHandler(new MsgString());
            RegisterMessageHandler(new MsgMission());
            RegisterMessageHandler(new MsgPhrase());
            RegisterMessageHandler(new MsgChat());
            RegisterMessageHandler(new MsgTeam());
            RegisterMessageHandler(new MsgDungeon());
            RegisterMessageHandler(new MsgEquipSuggestion());
            RegisterMessageHandler(new MsgTrade());
            RegisterMessageHandler(new MsgPvP());
            RegisterMessageHandler(new MsgMail());
            RegisterMessageHandler(new MsgFriend());
            RegisterMessageHandler(new MsgBotChat());
            RegisterMessageHandler(new MsgGem());
            RegisterMessageHandler(new MsgActivity());
            RegisterMessageHandler(new MsgPresent());
            RegisterMessageHandler(new MsgGroup());
            RegisterMessageHandler(new MsgBranchCast());
            RegisterMessageHandler(new MsgTitle());
            RegisterMessageHandler(new MsgWorldBoss());
            RegisterMessageHandler(new MsgXiuxian());
            RegisterMessageHandler(new MsgAntibot());
            RegisterMessageHandler(new MsgShilianRush());
            RegisterMessageHandler(new MsgCangQiong());
            RegisterMessageHandler(new MsgFashion());
            RegisterMessageHandler(new MsgShowSth());
            RegisterMessageHandler(new MsgVip());
            RegisterMessageHandler(new MsgQuest());
            RegisterMessageHandler(new MsgChangeJob());
            RegisterMessageHandler(new MsgGoldenBag());
            RegisterMessageHandler(new MsgChangeName());
            RegisterMessageHandler(new MsgGroupWar());
            RegisterMessageHandler(new MsgMount());
            RegisterMessageHandler(new MsgUIOpen());
            RegisterMessageHandler(new MsgBattle());
            RegisterMessageHandler(new MsgSkill());
            RegisterMessageHandler(new MsgProperty());
            RegisterMessageHandler(new MsgGuild());
            RegisterMessageHandler(new MsgPet());
            RegisterMessageHandler(new MsgWelfare());
            RegisterMessageHandler(new MsgNewRank());
            RegisterMessageHandler(new MsgActivity7days());
            RegisterMessageHandler(new MsgWorldLevel());
            RegisterMessageHandler(new MsgRedPack());
            RegisterMessageHandler(new MsgMarry());
            RegisterMessageHandler(new MsgHold());
            RegisterMessageHandler(new MsgWareHouse());
            RegisterMessageHandler(new MsgQuestion());
            RegisterMessageHandler(new MsgInteraction());
            RegisterMessageHandler(new MsgXinFa());
            RegisterMessageHandler(new MsgMeridian());
        }

        public void InitServerDatabase()
        {
            DBRoot.GetInstance().BuildClientDb();
        }

        /// <summary>
        /// Has no body; the service argument is accepted and not used.
        /// </summary>
        public void RegisterRpcServiceClass<TService>(TService service)
        {
        }

        /// <summary>
        /// Advances the network layer by deltaTime; call once per frame after InitMsg.
        /// </summary>
        public void UpdateGameClient(float deltaTime)
        {
            _NetMgr.UpdateNetwork(deltaTime);
        }

        public uint GetServerTick()
        {
            return _NetMgr.GetServerTick();
        }

        /// <summary>
        /// Builds the local player entity from a protobuf message when the CreateUserForPb setting
        /// is on; returns false when the setting is off or the message does not parse.
        /// </summary>
        public bool CreateUser(ref BitMemStream memStream)
        {
            if (!xyjClient.Setting.CreateUserForPb)
            {
                return false;
            }
            // 目前只有一个人物
            ZentaRix.PBMsgPlayerRoleBaseInfo playerBase0 = memStream.ReadPB<ZentaRix.PBMsgPlayerRoleBaseInfo>();
            if (playerBase0 == null)
            {
                return false;
            }
            // Writes into the database node of entity 0: leaf 4 receives the sheet id and leaves
            // 10, 11 and 12 the three visual property values.
            long n = DBRoot.GetInstance().GetEntityNode(0);
            long sheetIdL = DBRoot.GetInstance().GetChildLeaf(n, 4L);
            DBRoot.GetInstance().SetValue32(sheetIdL, playerBase0.sheet_id);
            long v1 = DBRoot.GetInstance().GetChildLeaf(n, 10L);
            DBRoot.GetInstance().SetValue64(v1, (long)playerBase0.vpa);
            long v2 = DBRoot.GetInstance().GetChildLeaf(n, 11L);
            DBRoot.GetInstance().SetValue64(v2, (long)playerBase0.vpb);
            long v3 = DBRoot.GetInstance().GetChildLeaf(n, 12L);
            DBRoot.GetInstance().SetValue64(v3, (long)playerBase0.vpc);


            TNewEntityInfo newEntityInfo;
            newEntityInfo = new TNewEntityInfo();
            newEntityInfo.DataSetIndex = playerBase0.entity_index;
            // Adds entity 0, then pushes properties 10, 11 and 12 so the entity reads the values
            // just written to the database.
            EntityManager.Instance.AddEntity(0, (uint)playerBase0.sheet_id, newEntityInfo);
            EntityManager.Instance.UpdateVisualProperty(0, 0, 10, 0, null);
            EntityManager.Instance.UpdateVisualProperty(0, 0, 11, 0, null);
            EntityManager.Instance.UpdateVisualProperty(0, 0, 12, 0, null);

            return true;
        }

        /// <summary>
        /// Applies at most as many queued changes as ClientEventManager has idle events; for
        /// example 30 queued changes and 12 idle events apply 12 and leave 18 queued for a later
        /// call.
        /// </summary>
        public void UpdateChanges()
        {
            Queue<Change> changeQueue = _NetMgr.GetChanges();
            int i = System.Math.Min(changeQueue.Count, ClientEventManager.GetInstance().IdleEventCount());
            while (i-- > 0)
            {
                Change change = changeQueue.Dequeue();
                // Properties below 128 are value updates; 128 means create and 129 means remove,
                // and any higher value is dequeued and dropped.
                if (change.Property < 128) // Integer properties of entity and actor.
                {
                    EntityManager.Instance.UpdateVisualProperty(change.GameCycle, change.ShortId, change.Property, change.PositionInfo.PredictedInterval, change.mStrValue);
                }
                else if (change.Property == 128) // Create new entity.
                {
                    // An existing entity with the same short id is removed first, so a repeated
                    // create replaces it.
                    if (change.ShortId != 0)
                    {
                        EntityManager.Instance.RemoveEntity(change.ShortId);
                        EntityManager.Instance.AddEntity(change.ShortId, change.SheetId, change.NewEntityInfo);
                    }
                    else 
                    {           
                        // Entity 0 is created from this queue only when CreateUserForPb is off;
                        // otherwise CreateUser has already added it.
                        if(!xyjClient.Setting.CreateUserForPb)
                        {
                            EntityManager.Instance.AddEntity(change.ShortId, change.SheetId, change.NewEntityInfo);
                        }
                    }
                }
                else if (change.Property == 129) // Remove entity.
                {
                    // A remove request for short id 0 is ignored, so the local player is never
                    // removed here.
                    if (change.ShortId != 0)
                    {
                        EntityManager.Instance.RemoveEntity(change.ShortId);
                    }
                }
            }
        }

        /// <summary>
        /// Expects "host:port"; any text with more or fewer than one colon shows the connect error
        /// and returns false.
        /// </summary>
        public bool BeginEnterGameService(string serverAddr, bool spanning = false)
        {
            string[] substr = serverAddr.Split(':');
            if (substr == null || substr.Length != 2)
            {
                MessageCodeMgr.GetInstance().ShowMessage(MsgCode.Err_ConnectGameServer);
                return false;
            }
            // The spanning flag is stored on the NetManager before connecting, so the connection
            // attempt sees it.
            _NetMgr.SpanningMode = spanning;

            try
            {
                // A non-numeric port makes Convert.ToInt32 throw; the exception is logged and the
                // method returns false.
                return BeginEnterGameServiceEx(substr[0], Convert.ToInt32(substr[1]));
            }
            catch (System.Exception exp)
            {
                DebugLog.LogException(exp.Message.ToString());
            }
            return false;
        }

        private bool BeginEnterGameServiceEx(string hostname, int port)
        {
            try
            {
                AddressFamily name = AddressFamily.InterNetwork;
                string strIP = hostname;
                // Resolves the host into the address string and address family to connect with;
                // the InterNetwork value set above is replaced by this call.
                DeviceInfo.GetIPType(hostname, port.ToString(), out strIP, out name);
                
                // Tries the connection with the last argument true, and only if that returns false
                // tries again with false.
                if (!_NetMgr.BeginConnectServer(strIP, port, name, true))
                {
                    return _NetMgr.BeginConnectServer(strIP, port, name, false);
                }
                return true;
            }
            catch
            {
                MessageCodeMgr.GetInstance().ShowMessage(MsgCode.Err_ConnectGameServer);
            }
            return false;
        }

        public void ExitGameService()
        {
        }

        /// <summary>
        /// Lets the handler fill its _HandlerList, then adds each name and callback pair to the
        /// NetManager in list order.
        /// </summary>
        private bool RegisterMessageHandler(MsgSuperFather handler)
        {
            handler.RegisterMessageHandler();
            for (int i = 0; i < handler._HandlerList.Count; i++)
            {
                // Stops at the first pair the NetManager rejects and returns false, so later pairs
                // of that handler are not added.
                if (!_NetMgr.AddActionGenericDelegate(handler._HandlerList[i].Name, handler._HandlerList[i].Callback))
                {
                    return false;
                }
            }
            return true;
        }

        public virtual void OnEnterService()
        {
        }

        public virtual void OnExitService()
        {
        }

        /// <summary>
        /// Uses the current MapID; the overload below takes an explicit map id.
        /// </summary>
        public static void ServerPosToClientPos(int sx, int sy, int sz,
                                                ref float cx, ref float cy, ref float cz)
        {
            ServerPosToClientPos(sx, sy, sz, ref cx, ref cy, ref cz, GameClient.GetInstance().MapID);
        }
        public static void ServerPosToClientPos(int sx, int sy, int sz,
                                                ref float cx, ref float cy, ref float cz, ushort mapID)
        {
            // The low byte of the map id selects the X tile and the high byte the Z tile, each
            // 1024 units wide; server units are thousandths. For map 0x0203, sx 3,500,000 gives
            // 3500 - 3*1024 = 428.
            cx = sx / 1000.0f - (mapID & 0xFF) * 1024;
            // Server Z becomes client height Y, so sz 12,000 gives cy 12.
            cy = sz / 1000.0f;
            // Server Y is negated into client Z; for map 0x0203, sy -2,548,000 gives -(-2548 +
            // 2*1024) = 500.
            cz = -(sy / 1000.0f + ((mapID >> 8) & 0xFF) * 1024);
        }

        public static void ClientPosToServerPos(float cx, float cy, float cz,
                                                ref int sx, ref int sy, ref int sz)
        {
            ClientPosToServerPos(cx, cy, cz, ref sx, ref sy, ref sz, GameClient.GetInstance().MapID);
        }

        public static void ClientPosToServerPos(float cx, float cy, float cz,
                                                ref int sx, ref int sy, ref int sz, ushort mapID)
        {
            // X and Z are clamped to 0..1023 so the point stays inside a single map tile before
            // the tile offset is added.
            if (cx < 0.0f)
            {
                cx = 0.0f;
            }
            if (cx > 1023.0f)
            {
                cx = 1023.0f;
            }
            if (cz < 0.0f)
            {
                cz = 0.0f;
            }
            if (cz > 1023.0f)
            {
                cz = 1023.0f;
            }
            // Reverses ServerPosToClientPos: with map 0x0203, cx 428 becomes (428 + 3072) * 1000 =
            // 3,500,000 and cz 500 becomes -(500 + 2048) * 1000 = -2,548,000.
            sx = (int)((cx + (mapID & 0xFF) * 1024) * 1000.0f);
            sy = -(int)((cz + ((mapID >> 8) & 0xFF) * 1024) * 1000.0f);
            sz = (int)(cy * 1000.0f);
        }

        /// <summary>
        /// Moves the player's reference point and, when mapID differs from the current map, starts
        /// a scene change.
        /// </summary>
        public void SetReferencePosition(int x, int y, int z, float org, ushort mapID)
        {
            mRefPoseOrg = org;
            // The old map id is captured before MapID is overwritten, so the later comparison
            // tells whether a map change happened in this call.
            ushort lastMapID = MapID;
            if (MapID != mapID)
            {
                MapID = mapID;
                QuestIconManager.GetInstance().clear();
                // A new map clears quest icons and switches the game state to scene loading.
                Singleton<GameStateManager>.GetInstance().SetActiveState(GameStateType.ELoadScene);

                if(FxOpConfigManager.GetInstance().IsCurMapChangeHeadDynamicInfo())
                {
                    HardWareQuality.SetHardWareLevel( EPlayerType.multiplayer);
                }
            }
            // The network layer receives the raw server X and Y in thousandths, with the third
            // value fixed at 126.
            _NetMgr.Properties.SetReferencePosition(x / 1000.0f, y / 1000.0f, 126f);
            ServerPosToClientPos(x, y, z, ref mRefPoseX, ref mRefPoseY, ref mRefPoseZ, mapID);
            // When the map is unchanged and entity 0 is a UserEntity, the client reports scene
            // loading as complete without a reload.
            if (lastMapID == MapID)
            {
                UserEntity entity = EntityManager.GetInstance().GetEntity(0) as UserEntity;
                if(entity != null)     // is the mainplayer.
                {
                    MsgClient.LoadNewSceneComplete();
                }
            }
        }

        /// <summary>
        /// Converts the server position with the given map id and moves the player's pet there, if
        /// one exists, then refreshes its shadow.
        /// </summary>
        public void SetPetReferencePosition(int x, int y, int z, float org, ushort mapID)
        {
            ServerPosToClientPos(x, y, z, ref mPetRefPosX, ref mPetRefPosY, ref mPetRefPosZ, mapID);
            PetEntity petEntity = PetAIController.GetInstance().GetMyPetEntity();
            if (petEntity != null)
            {
                petEntity.SetPosition(mPetRefPosX, mPetRefPosY + 0.05f, mPetRefPosZ);
                petEntity.UpdateNewShadow();
            }
        }

        /// <summary>
        /// Needs a batch with at least two loaders: height data comes from the main loader and
        /// block data from the second loader, both keyed by the current MapID.
        /// </summary>
        private void OnMapInfoLoaded(WWWLoaderBatch batch)
        {
            if (batch == null || batch.AssetLoaderQueue == null || batch.AssetLoaderQueue.Count < 2)
                return;

            Debug.LogError("OnMapInfoLoaded ============= " + MapID);
            Loader queueLoader = batch.MainLoader;
            string path = string.Format("{0}{1}", PkgSetting.PkgHeightDataName, MapID);
            FileHolder fileHolder = queueLoader.Load(path) as FileHolder;
            byte[] heightDateData = fileHolder.GetFileBinByName(MapID + "");

            queueLoader = batch.AssetLoaderQueue[1];
            path = string.Format("{0}{1}", PkgSetting.PkgBlockDataName, MapID);
            fileHolder = queueLoader.Load(path) as FileHolder;
            byte[] blockInfoData = fileHolder.GetFileBinByName(MapID + "");

            // Block data is passed first and height data second.
            Singleton<SimpleWorld>.Instance.LoadBlockAndHeight(blockInfoData, heightDateData);
        }

        public void SetReferencePosition(float x, float y, float z)
        {
            _NetMgr.Properties.SetReferencePosition(x, y, z);
        }

        /// <summary>
        /// Closes the network manager through CloseAndJoin; call it when shutting the client down.
        /// </summary>
        public void Release()
        {
            _NetMgr.CloseAndJoin();
        }

        /// <summary>
        /// Replaces the random-name pool with the non-empty names in list and returns false when
        /// none remain; a null list returns false and leaves the pool untouched.
        /// </summary>
        public bool SerialRandomRoleNameByList(List<string> list,int sex)
        {
            if (list == null)
            {
                return false;
            }

            this.randomNames.Clear();

            for (int i = 0; i < list.Count; ++i)
            {
                string name = list[i] as string;
                if (!string.IsNullOrEmpty(name))
                {
                    this.randomNames.Add(name);
                }
               // The read index resets to 0 only when the list has at least one entry.
               curRandomName = 0;
            }
            mRolesex = (int)GameStateManager.GetInstance().ConvertGenderToClient(sex); 
            return this.randomNames.Count == 0 ? false : true;
        }

        /// <summary>
        /// Reads the values in a fixed order: a flag, the gender, the name count, then that many
        /// Unicode names; the order must match the stream layout.
        /// </summary>
        public bool SerialRandomRoleName(ref BitMemStream stream)
        {
            int count = 0;
            int isUni = 0;
            this.randomNames.Clear();

            // The flag is read to advance the stream and is not used afterwards.
            stream.Serial(ref isUni);
            stream.Serial(ref mRolesex);
            stream.Serial(ref count);


            for (int i = 0; i < count; ++i)
            {
                string name = string.Empty;
                stream.SerialUnicodeString(ref name);
                if (!string.IsNullOrEmpty(name))
                {
                    this.randomNames.Add(name);
                }
                curRandomName = 0;
            }

           mRolesex = (int)GameStateManager.GetInstance().ConvertGenderToClient(mRolesex);


            // The result depends on the count read from the stream, not on how many names survived
            // the empty-name filter.
            return count == 0 ? false : true;
        }

        /// <summary>
        /// Removes only the first matching name from the men's or ladies' list.
        /// </summary>
        public void eraseRoleName(bool man, string name)
        {
            if (man)
            {
                ManRoles.Remove(name);
            }
            else
            {
                LadyRoles.Remove(name);
            }
        }

        /// <summary>
        /// Returns an empty string when sameSex is false or the pool is empty.
        /// </summary>
        public string getRandomName(bool sameSex)
        {
            string name = string.Empty;
            if (sameSex)
            {
                if (randomNames.Count == 0)
                {
                    return string.Empty;
                }
                // Advances the index modulo the pool size before reading, then removes the chosen
                // name so it is not offered twice.
                curRandomName = (++curRandomName) % randomNames.Count;
                name = randomNames[curRandomName];
                randomNames.RemoveAt(curRandomName);
                // A name with an invalid word is discarded and the method recurses; each call
                // removes one name, so recursion ends at the latest when the pool is empty.
                if (ChatManager.GetInstance().IsContainInvalidWord(name))
                {
                    name = getRandomName(sameSex);
                }
                else
                {
                    return name;
                }
            }
            return name;
        }

        public uint GetPingTime()
        {
            return _NetMgr._PingTime;
        }

        public ushort getCurrentMapId()
        {
            return MapID;
        }

        #region EventCenter 

        public void ServiceNotOpen(ClientEvent eve)
        {
            MessageCodeMgr.GetInstance().ShowMessage("SERVICE_NOT_OPEN");
        }

        public void OpenBBS(ClientEvent eve)
        {
            PlatformManger.instance.EnterBBS();
        }


        public void OpenFB(ClientEvent eve)
        {
            Application.OpenURL(xyjClient.mADIDConfg.FBURL);
        }


        /// <summary>
        /// Builds the web event link; returns an empty string when the Setting object is missing.
        /// </summary>
        private string GetWebEventURL(int nEventID)
        {
            if (xyjClient.Setting == null)
            {
                return string.Empty;
            }

            uint tUnixNow = CountDownManager.GetInstance().GetTimeNow();

            // The token is the MD5 of account name, current Unix time and event key joined without
            // separators; the same time is sent as the time parameter.
            string sToken = string.Format("{0}{1}{2}", LoginManager.GetInstance().UserAccount,
                tUnixNow,
                xyjClient.Setting.EventKey
                );

            string sParam = ClientCommon.MakeMD5(sToken);

            string sWebEventURL = string.Format("{0}?passportName={1}&passportId={2}&gatewayId={3}&gameId={4}&activityId={5}&token={6}&verifyType={7}&time={8}",
                xyjClient.Setting.WebEventURL,
                WWW.EscapeURL(LoginManager.GetInstance().UserAccount), // player login account name
                LoginManager.GetInstance().UserId, // player login account id
                ServiceManager.GetInstance().ActiveGatewayID,
                PlatformManger.instance.TrueGameId, // game id
                nEventID, // Event id
                sParam, // md5 token
                "md5", // token verity type
                tUnixNow // time
                );

            return sWebEventURL;
        }

        /// <summary>
        /// Every failure path of OpenWebEvent ends here and shows the "event_wait" string in a
        /// confirmation window.
        /// </summary>
        private void OnOpenEventFailed()
        {
            string strEventWait = T3StringManager.StringManagerParser.instance().GetStaticStringVal("event_wait");
            AffrimManager.GetInstance().ShowAffrimWindow(strEventWait, null, null, TConsumeFunction.None);
        }
        /// <summary>
        /// Needs exactly one parameter that parses as an integer event id; a null event, a wrong
        /// count, a bad number or an empty URL shows the wait window instead.
        /// </summary>
        private void OpenWebEvent(ClientEvent eve)
        {
            if (eve == null)
            {
                OnOpenEventFailed();
                return;
            }
            if (eve.GetParametersCout() != 1)
            {
                OnOpenEventFailed();
                return;
            }

            string strEventID = string.Empty;
            int nEventID = 0;
            eve.GetParameterString(ref strEventID, 0);
            if (!int.TryParse(strEventID, out nEventID))
            {
                OnOpenEventFailed();
                return;
            }

            string sWebUrl = GetWebEventURL(nEventID);
            if (string.IsNullOrEmpty(sWebUrl))
            {
                OnOpenEventFailed();
                return;
            }

            Application.OpenURL(sWebUrl);
        }

        /// <summary>
        /// Ignores events without exactly one parameter; a URL that already has a query string
        /// opens as it is, and one without goes through OpenUrlWithParam.
        /// </summary>
        private void OpenUrl(ClientEvent eve)
        {
            if (eve == null)
            {
                return;
            }
            if (eve.GetParametersCout() != 1)
            {
                return;
            }
            string url = string.Empty;
            eve.GetParameterString(ref url, 0);
            if(url.Contains("?"))
            {
                Application.OpenURL(url);
            }
            else
            {
                OpenUrlWithParam(url);
            }
        }

        /// <summary>
        /// Appends gateway, account, character and game ids to the URL, joined with &amp; when a
        /// query string exists and with ? otherwise.
        /// </summary>
        public void OpenUrlWithParam(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                Debug.LogWarning("OpenUrlWithParam url is null!");
                return;
            }
            // The character id stays 0 when no summary matches the current role id.
            uint charId = 0;
            CharSummary mainRole = GameClient.GetInstance().GetSelectChar();
            if (mainRole != null)
            {
                charId = mainRole.RoleID;
            }

            string sGameID = PlatformManger.instance.TrueGameId;
            string sPostEvent = string.Empty;

            int ntmpIndex = url.IndexOf('?', 0);
            if (ntmpIndex != -1)
            {
                    sPostEvent = string.Format("{0}&gatewayid={1}&accountid={2}&charid={3}&gameid={4}",
                   url,
                   ServiceManager.GetInstance().ActiveGatewayID,
                   LoginManager.GetInstance().UserAccount,
                   charId,
                   sGameID
                   );
            }
            else
            {
                    sPostEvent = string.Format("{0}?gatewayid={1}&accountid={2}&charid={3}&gameid={4}",
                    url,
                   ServiceManager.GetInstance().ActiveGatewayID,
                   LoginManager.GetInstance().UserAccount,
                   charId,
                   sGameID
                   );
            }
            
            Application.OpenURL(sPostEvent);
        }

        /// <summary>
        /// Opens the configured comment page, reports this event's id to the server through
        /// MsgMission, and logs the URL; an empty URL only logs a warning.
        /// </summary>
        private void OnComment(ClientEvent eve)
        {
            string sWebUrl = UserCommentManger.GetInstance().GetUrl(UserCommentManger.ConfigType.CommentURL);
            if (string.IsNullOrEmpty(sWebUrl))
            {
                Debug.LogWarning("comment url is null!");
                return;
            }
            Application.OpenURL(sWebUrl);
            MsgMission.SendClientEvent((int)(eve.GetID()));
            ClientCommon.Log("comment url-----------------------------------------" + sWebUrl);
        }

        #endregion
    }    

    /// <summary>
    /// XML record read through XmlSerializer; each field maps to the attribute named in its
    /// XmlAttribute.
    /// </summary>
    public class TrainingStandard
    {
        [XmlAttribute("start_level")]
        public int m_StartLevel;

        [XmlAttribute("end_level")]
        public int m_EndLevel; //结束等级

        [XmlAttribute("value")]
        public int m_Value; //评估等级文本
    }

    /// <summary>
    /// XML record pairing a level range with a recommend_score attribute.
    /// </summary>
    public class ValutionPair
    {
        [XmlAttribute("start_level")]
        public int m_StartLevel;

        [XmlAttribute("end_level")]
        public int m_EndLevel; //结束等级

        [XmlAttribute("recommend_score")]
        public int m_RecommendSocre;
    }

    /// <summary>
    /// XML record linking a boundary value to an atlas and sprite name; both names default to empty
    /// strings when the attributes are missing.
    /// </summary>
    public class ValutionIcon
    {
        [XmlAttribute("boundary_value")]
        public float m_Value;

        [XmlAttribute("atlas")]
        public string m_AtlasName = string.Empty;

        [XmlAttribute("sprite")]
        public string m_SpriteName = string.Empty;
    }

    /// <summary>
    /// XML record linking a boundary value to a description text.
    /// </summary>
    public class ValutionStr
    {
        [XmlAttribute("boundary_value")]
        public float m_Value;

        [XmlAttribute("desc")]
        public string m_ValutionStr;
    }

    /// <summary>
    /// Each list is filled from repeated child elements with the given name, with no wrapper
    /// element around them.
    /// </summary>
    public class CValutionCfg
    {

        [XmlElement(ElementName = "valution_score")]
        public List<ValutionPair> m_ValutionPairList;

        [XmlElement(ElementName = "valution_icon")]
        public List<ValutionIcon> m_ValutionIconList;

        [XmlElement(ElementName = "valution_str")]
        public List<ValutionStr> m_ValutionStrList;
    }

    /// <summary>
    /// XML help entry; string attributes default to empty, and the standard child elements fill
    /// m_Standard.
    /// </summary>
    public class CHelpInfo
    {
        [XmlAttribute("id")]
        public int m_ID; //唯一ID

        [XmlAttribute("type")]
        public int m_Type; //类型 

        [XmlAttribute("fun_type")]
        public int m_FunType;// 功能类型

        [XmlAttribute("title")]
        public string m_Title = string.Empty; //标题

        [XmlAttribute("level")]
        public int m_Level; //等级

        [XmlAttribute("max_level")]
        public int m_MaxLevel; //等级极限

        [XmlAttribute("star")]
        public int m_Star; //星级

        [XmlAttribute("atlas")]
        public string m_AtlasName = string.Empty;

        [XmlAttribute("sprite")]
        public string m_SpriteName = string.Empty;

        [XmlElement(ElementName = "standard")]
        public List<TrainingStandard> m_Standard; //推荐评估标准

        [XmlAttribute("desc")]
        public string m_Desc = string.Empty; //描述

        [XmlAttribute("link_event")]
        public string m_LinkEvent = string.Empty; //链接事件
    }



}
