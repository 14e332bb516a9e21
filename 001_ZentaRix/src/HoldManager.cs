/*
 * Tracks the hold ("hug") link between characters in two ways. First, server events drive the
 * local user's link. An invite opens a confirm dialog and the reply goes back to the server. A
 * result applies the hold through ChangeHugState, and hold-down and interrupt events release it
 * using mHoldTargetId, which is the character id stored by the invite and result handlers. Second,
 * a table keyed by dataset ids records who holds whom among loaded entities. The hold is applied
 * once both entities exist with resources ready and is cancelled when either leaves. Init must run
 * before any event handler is active.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;
using ZentaRix;
using T3MsgHandle;
using FenteDex;

public class HoldManager : Singleton<HoldManager>
{
    //抱着服务器人物ID
    private ulong mHoldTargetId = 0;
    //注册事件
    private bool mIsRegist = false;

    public bool mIsShieldHold = false;

    /// <summary>
    /// Dataset id of the entity linked to the local user by the relation table. TryHug sets it, and
    /// it is cleared when that id is removed or the table is cleared.
    /// </summary>
    private uint m_UserHugEntityId = 0;

    /// <summary>
    /// Each hugger has at most one entry, so registering the same hugger again replaces its
    /// partner.
    /// </summary>
    private Dictionary<uint, uint> m_HugRelationDict = new Dictionary<uint, uint>();  //k:hugDatasetId. v:beHugedDatasetId.

    /// <summary>
    /// Registers the server event handlers and always reports success.
    /// </summary>
    public bool Init()
    {
        SetEventListen(true);

        return true;
    }

    /// <summary>
    /// Only the user's own hug state is cancelled; the relation table and mHoldTargetId are left as
    /// they are.
    /// </summary>
    public void ClearInfo()
    {
        UserEntity use = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (use != null)
        {
            use.CancelHugState();
        }
    }

    /// <summary>
    /// Returns false when there is no user entity.
    /// </summary>
    public bool IsSomeOneHoldMe()
    {
        UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();

        if (user != null && user.GetHugState() == CharacterEntity.HugState.HugState_HoldMe)
        {
            return true;
        }

        return false;
    }

    public bool IsMeHoldSomeOne()
    {
        UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();

        if (user != null && user.GetHugState() == CharacterEntity.HugState.HugState_HoldOther)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Shows the message named by showKey only when the user is being held, and returns whether it
    /// was; showKey is not changed.
    /// </summary>
    public bool CheckSomeOneHoldMe(ref string showKey)
    {
        if (!IsSomeOneHoldMe())
        {
            return false;
        }

        Singleton<MessageCodeMgr>.GetInstance().ShowMessage(showKey);

        return true;
    }

    public bool CheckMeHoldSomeOne(string showKey)
    {
        if (!IsMeHoldSomeOne())
        {
            return false;
        }

        Singleton<MessageCodeMgr>.GetInstance().ShowMessage(showKey);

        return true;
    }

    /// <summary>
    /// Adds or removes all five handlers together; nothing happens while mIsRegist is true.
    /// </summary>
    private void SetEventListen(bool bListen)
    {
        if (mIsRegist)
        {
            return;
        }

        if (bListen)
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEInviteHold, OnReceiveHoldInvite);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEInviteHoldResult, InviteHoldResult);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEHoldDown, OnHoldDown);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEHoldInterrupt, OnHoldInterrupt);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEHoldStateBoradcast, OnUserHoldStateChange);
        }
        else
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEInviteHold, OnReceiveHoldInvite);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEInviteHoldResult, InviteHoldResult);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEHoldDown, OnHoldDown);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEHoldInterrupt, OnHoldInterrupt);
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEHoldStateBoradcast, OnUserHoldStateChange);
        }
    }

    // 请求抱着请求
    void OnReceiveHoldInvite(ClientEvent eve)
    {
        // Stores the inviter's id so that the accept and refuse callbacks answer about that
        // player; a newer invite overwrites it.
        if (eve == null || eve.GetParametersCout() <= 0)
        {
            return;
        }

        PBMsgHoldAckNotice res = null;
        eve.GetParameter<PBMsgHoldAckNotice>(ref res, 0);

        if (res == null)
        {
            return;
        }

        mHoldTargetId = res.char_id;

        // The inviter's name is put into the localized confirm text, and the two callbacks send
        // the accept or refuse reply.
        Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("ConfirmHoldMsg"), res.char_name),
            OnAcceptInvite, OnRefuseInvite, TConsumeFunction.None);
    }

    //接受抱着请求
    void OnAcceptInvite()
    {
        T3MsgHandle.MsgHold.HoldAckRequest(mHoldTargetId, true);
    }

    //拒绝抱着请求
    void OnRefuseInvite()
    {
        T3MsgHandle.MsgHold.HoldAckRequest(mHoldTargetId, false);
    }

    // 自动抱着请求
    void InviteHoldResult(ClientEvent eve)
    {
        // A missing event or payload, or either player not being loaded, leaves all state
        // unchanged.
        if (eve == null || eve.GetParametersCout() <= 0)
        {
            return;
        }

        PBMsgHoldAckResponse res = null;
        eve.GetParameter<PBMsgHoldAckResponse>(ref res, 0);

        if (res == null)
        {
            return;
        }

        // 如果没有抱着对象，立即退出
        PlayerEntity playerB = Singleton<EntityManager>.GetInstance().GetPlayerEntityByPlayerId(res.char_id);
        if (playerB == null)
        {
            return;
        }

        UserEntity playerA = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (playerA == null)
        {
            return;
        }

        // The target id is stored only once both entities are found, so a later hold-down acts on
        // this player.
        mHoldTargetId = res.char_id;

        // hold_state 2 makes the user the holder and 1 makes the other player the holder; in both
        // cases the holder is set to HoldOther with the other as target, and any other value
        // changes nothing.
        if (res.hold_state == 2)//我抱他
        {
            playerA.ChangeHugState(playerB, CharacterEntity.HugState.HugState_HoldOther);
        }
        else if (res.hold_state == 1)//他抱我
        {
            playerB.ChangeHugState(playerA, CharacterEntity.HugState.HugState_HoldOther);
        }
    }

    //抱着下来
    void OnHoldDown(ClientEvent eve)
    {
        // The event payload is ignored; the release always uses the stored mHoldTargetId.
        HoldDown(mHoldTargetId);
    }

    //抱着打断
    void OnHoldInterrupt(ClientEvent eve)
    {
        if (eve == null || eve.GetParametersCout() <= 0)
        {
            return;
        }

        PBMsgHoldInterruptNotice res = null;
        eve.GetParameter<PBMsgHoldInterruptNotice>(ref res, 0);

        // A payload that fails to read arrives as null, and HoldInterrupt then returns early.
        HoldInterrupt(res);
    }

    public void HoldInterrupt(PBMsgHoldInterruptNotice res)
    {
        if (res == null)
        {
            return;
        }

        // 储存之前状态
        CharacterEntity.HugState state = CharacterEntity.HugState.HugState_None;
        // The state is read before HoldDown runs because HoldDown resets it, and the dismount
        // check below needs the old value.
        UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();

        if (user != null)
        {
            state = user.GetHugState();
        }
   
        // 抱着下来
        HoldDown(mHoldTargetId);

        // 自动下坐骑
        if (state == CharacterEntity.HugState.HugState_HoldMe && res.is_block)
        {
            // Only a user who was being held, and whose notice has is_block set, sends the
            // ride/rest request with false.
            Singleton<MountManager>.GetInstance().SendRideOrRestRequest(false);
        }
    }

    //抱着打断
    public void HoldInterrupt()
    {
        HoldDown(mHoldTargetId);
    }

    //当自己的抱着状态改变的时候的处理
    void OnUserHoldStateChange(ClientEvent eve)
    {
        if (eve == null)
        {
            return;
        }
        
        CharacterEntity.HugState state = CharacterEntity.HugState.HugState_None;
        eve.GetParameter<CharacterEntity.HugState>(ref state, 0);


        // Every state broadcast stops team AI and the AI controller, whatever the new state is.
        Singleton<TeamAIController>.GetInstance().BreakTeamAI(true);
        AIController.GetInstance().Stop();
    }

    //抱着下来
    void HoldDown(ulong charId)
    {
        UserEntity playerA = Singleton<EntityManager>.GetInstance().GetUserEntity();
        PlayerEntity playerB = Singleton<EntityManager>.GetInstance().GetPlayerEntityByPlayerId(charId);

        HoldDown(playerA, playerB);
    }

    /// <summary>
    /// playerA's own state decides who releases. With HoldOther, A clears its hold on B, and B may
    /// be null. With HoldMe, B releases A if B is loaded; otherwise A clears itself with no target.
    /// Any other state does nothing.
    /// </summary>
    public void HoldDown(PlayerEntity playerA, PlayerEntity playerB)
    {
        if (playerA == null)
        {
            return;
        }

        switch (playerA.GetHugState())
        {
            case  CharacterEntity.HugState.HugState_HoldOther:
                playerA.ChangeHugState(playerB, CharacterEntity.HugState.HugState_None);
                break;
            case  CharacterEntity.HugState.HugState_HoldMe:
                if (playerB != null)
                {
                    playerB.ChangeHugState(playerA, CharacterEntity.HugState.HugState_None);
                }
                else
                {
                    playerA.ChangeHugState(null, CharacterEntity.HugState.HugState_None);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Returns null when the stored target is not loaded or no target was stored.
    /// </summary>
    public PlayerEntity GetHoldPlayerEntity()
    {
        PlayerEntity pEntity = Singleton<EntityManager>.GetInstance().GetPlayerEntityByPlayerId(mHoldTargetId);

        return pEntity;
    }

    /// <summary>
    /// 计算被抱时模型头部偏移
    /// </summary>
    public float CalcPlayerHeadOffset(EntityCL entity)
    {
        // Only a character that is being held gets the configured head offset; anything else,
        // including non-characters, gets 0.
        CharacterEntity characterEntity = entity as CharacterEntity;
        if (characterEntity == null)
        {
            return 0f;
        }

        if (characterEntity.GetHugState() == CharacterEntity.HugState.HugState_HoldMe)
        {
            return xyjClient.Setting.HugOtherHeadOffset0;
        }

        return 0f;
    }

    // 抱着时的偏移点
    public string GetHugOtherPoint(CharacterEntity entityA, CharacterEntity entityB)
    {
        // Falls back to the default point in several cases: an entity is missing, the list is
        // absent, either entity is not a player, A's role is outside the list, the entry is null,
        // or B's role picks an empty string.
        if (entityA == null || entityB == null)
        {
            return xyjClient.Setting.HugOtherPoint;
        }

        List<HugOtherPoint> list = xyjClient.Setting.HugOtherPoints;
        if (list == null)
        {
            return xyjClient.Setting.HugOtherPoint;
        }

        PlayerEntity playerA = entityA as PlayerEntity;
        PlayerEntity playerB = entityB as PlayerEntity;

        if (playerA == null || playerB == null)
        {
            return xyjClient.Setting.HugOtherPoint;
        }

        ERole roleA = playerA.mPlayerRole;
        string point = string.Empty;

        // The holder's role value minus one indexes the list, so role value 1 reads entry 0 and
        // role value 0 gives -1, which falls back to the default.
        int index = (int)roleA - 1;
        if (index >= 0 && index < list.Count)
        {
            HugOtherPoint cfg = list[index];

            if (cfg == null)
            {
                return xyjClient.Setting.HugOtherPoint;
            }

            ERole roleB = playerB.mPlayerRole;
            // The column is chosen by the held player's role; a role not listed here leaves point
            // empty and yields the default.
            switch (roleB)
            {
                case ERole.TianMen:
                {
                    point = cfg.HugOtherTM;
                }
                break;
                case ERole.BaiCao:
                {
                    point = cfg.HugOtherBC;
                }
                break;
                case ERole.MiaoYin:
                {
                    point = cfg.HugOtherMY;
                }
                break;
                case ERole.LingYun:
                {
                    point = cfg.HugOtherLY;
                }
                break;
                case ERole.DianCang:
                {
                    point = cfg.HugOtherDC;
                }
                break;
                case ERole.QiXia:
                {
                    point = cfg.HugOtherQX;
                }
                break;
            }
        }

        return string.IsNullOrEmpty(point) ? xyjClient.Setting.HugOtherPoint : point;
    }

    /// <summary>
    /// Only forwards the flag to the server; mIsShieldHold is not changed here.
    /// </summary>
    public void SendHoldAutoShieldRequest(bool isShield)
    {
        T3MsgHandle.MsgHold.OnHoldAutoShieldRequest(isShield);
    }

    //屏蔽队伍时解决队友做在自己身上的层级不对问题
    public bool SetPlayerChildLayer( CharacterEntity character,int layer)
    {
        // Returns false only for a null character, and true even when neither object existed to
        // change.
        if(null == character)
        {
            return false;
        }

        if (null != character.GetInstance() && null != character.GetInstance().InstanceObject)
        {
            // The character object's transform goes to SetLayerRecursive, while the mount below
            // gets the layer on its root object only.
            UserEntity.SetLayerRecursive(character.GetInstance().InstanceObject.transform, layer);
        }
        
        MountEntity mountEntity = character.GetMountEntity();

        if (null != mountEntity && null != mountEntity.GetInstance() && null != mountEntity.GetInstance().InstanceObject)
        {
            mountEntity.GetInstance().InstanceObject.layer =  layer ;   
        }

        return true;
    }

    /// <summary>
    /// A holder sends a drop request and a held user sends a down request; a user in any other
    /// state sends nothing.
    /// </summary>
    public void UserHoldDownRequest()
    {
        UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (user == null)
        {
            return;
        }

        if (user.GetHugState() == CharacterEntity.HugState.HugState_HoldOther)
        {
            T3MsgHandle.MsgHold.HoldDownRequest(EHoldDownType.EHT_DROP);
        }
        else if (user.GetHugState() == CharacterEntity.HugState.HugState_HoldMe)
        {
            T3MsgHandle.MsgHold.HoldDownRequest(EHoldDownType.EHT_DOWN);
        }
    }

    /// <summary>
    /// 注册加载场景时的抱的关系
    /// </summary>
    public EmLogicCode RegisterHugRelation(uint hugDatasetId, uint beHugedDatasetId)
    {
        if (m_HugRelationDict == null)
        {
            return EmLogicCode.NullPointer;
        }

        // A hugger id of 0 is not recorded and returns None.
        if (hugDatasetId == 0)
        {
            return EmLogicCode.None;
        }

        if (m_HugRelationDict.ContainsKey(hugDatasetId))
        {
            m_HugRelationDict[hugDatasetId] = beHugedDatasetId;
        }
        else
        {
            m_HugRelationDict.Add(hugDatasetId, beHugedDatasetId);
        }

        // The entry stays in the table even if TryHug fails, so TryHugByDatasetId can apply it
        // later once both entities are ready.
        return TryHug(hugDatasetId, beHugedDatasetId);
    }

    /// <summary>
    /// 根据离开场景的因素正确的取消抱人关系
    /// </summary>
    public EmLogicCode RemoveHugRelationByReason(uint datasetId, EmRemoveHugRelationReason reason = EmRemoveHugRelationReason.VPTree)
    {
        // The user's partner id is cleared before any other check, so it is reset even when no
        // table entry matches.
        if (m_UserHugEntityId == datasetId)
        {
            m_UserHugEntityId = 0;
        }

        if (m_HugRelationDict == null)
        {
            return EmLogicCode.NullPointer;
        }

        if (datasetId == 0 || m_HugRelationDict.Count == 0)
        {
            return EmLogicCode.None;
        }

        EmLogicCode logicCode = EmLogicCode.None;

        // When the id is a hugger key, the hold is cancelled. The entry is deleted when the cancel
        // reports that a side is gone or the reason is VPTree, which is the default. Otherwise the
        // entry stays and OperateOK is returned.
        if (m_HugRelationDict.ContainsKey(datasetId))
        {
            logicCode = TryCancelHug(datasetId,  m_HugRelationDict[datasetId]);

            if (logicCode == EmLogicCode.CanRemoveHugRelation || reason == EmRemoveHugRelationReason.VPTree)
            {
                m_HugRelationDict.Remove(datasetId);

                return EmLogicCode.HasRemoveHugRelation;
            }

            return EmLogicCode.OperateOK;
        }
        else
        {
            // When the id is a held entity, the first entry with that value is cancelled, and
            // datasetId is swapped for its key so that the removal hits that entry. For example,
            // with table {5→9}, removing 9 cancels (5, 9) and deletes key 5.
            if  (m_HugRelationDict.ContainsValue(datasetId) )
            {
                foreach (KeyValuePair<uint, uint> de in m_HugRelationDict)
                {
                    if (de.Value != datasetId)
                    {
                        continue;
                    }
                    else
                    {
                        logicCode = TryCancelHug(de.Key, de.Value);

                        //被抱的人只取消以抱他的人为键的抱人关系.
                        datasetId = de.Key; 
                        break;
                    }
                }

                if (logicCode == EmLogicCode.CanRemoveHugRelation || reason == EmRemoveHugRelationReason.VPTree)
                {
                    m_HugRelationDict.Remove(datasetId);

                    return EmLogicCode.HasRemoveHugRelation;
                }

                return EmLogicCode.OperateOK;
            }
        }

        // An id found neither as key nor as value changes nothing in the table.
        return EmLogicCode.None;
    }

    /// <summary>
    /// 清除抱人关系
    /// </summary>
    public  void ClearHugRelations()
    {
        if (m_HugRelationDict == null)
        {
            return;
        }

        // Entities keep their current hug states; only the records and the user partner id are
        // dropped.
        m_HugRelationDict.Clear();
        m_UserHugEntityId = 0;
    }

    /// <summary>
    /// Looks up the id first as a hugger and then as a held entity, then retries the hold. An id in
    /// neither role returns NotExistHugRelation.
    /// </summary>
    public EmLogicCode TryHugByDatasetId(uint datasetId)
    {
        if (m_HugRelationDict == null)
        {
            return EmLogicCode.NullPointer;
        }

        if (m_HugRelationDict.ContainsKey(datasetId))
        {
            return TryHug(datasetId, m_HugRelationDict[datasetId]);
        }
        else
        {
            if (m_HugRelationDict.ContainsValue(datasetId))
            {
                foreach (KeyValuePair<uint, uint> de in m_HugRelationDict)
                {
                    if (de.Value == datasetId)
                    {
                        return TryHug(de.Key, de.Value);
                    }
                }
            }
        }

        return EmLogicCode.NotExistHugRelation;
    }

    public bool IsHugWithUser(uint datasetId)
    {
        return datasetId == m_UserHugEntityId;
    }

    private EmLogicCode TryHug(uint hugDatasetId, uint beHugedDatasetId)
    {
        // Returns NullPointer if either entity is missing and ResNotReady if either lacks
        // resources; otherwise the hugger takes HoldOther on the held entity.
        CharacterEntity hugEntity = Singleton<EntityManager>.GetInstance().GetEntityByDatasetId(hugDatasetId) as CharacterEntity;
        CharacterEntity beHugedEntity = Singleton<EntityManager>.GetInstance().GetEntityByDatasetId(beHugedDatasetId) as CharacterEntity;

        // The user partner id is set before the null and resource checks, so IsHugWithUser already
        // matches while the hold is still pending.
        if (hugEntity != null && hugEntity.IsUser())
        {
            m_UserHugEntityId = beHugedDatasetId;
        }

        if (beHugedEntity != null && beHugedEntity.IsUser())
        {
            m_UserHugEntityId = hugDatasetId;
        }

        if (hugEntity == null || beHugedEntity == null)
        {
            return EmLogicCode.NullPointer;
        }

        if (!hugEntity.IsCharacterResourceReady() || !beHugedEntity.IsCharacterResourceReady())     
        {
            return EmLogicCode.ResNotReady;
        }

        hugEntity.ChangeHugState(beHugedEntity, CharacterEntity.HugState.HugState_HoldOther);

        return EmLogicCode.OperateOK;
    }

    private EmLogicCode TryCancelHug(uint hugDatasetId, uint beHugedDatasetId)
    {
        // Entities are cast to PlayerEntity here, so a non-player entity counts as absent.
        PlayerEntity hugEntity = Singleton<EntityManager>.GetInstance().GetEntityByDatasetId(hugDatasetId) as PlayerEntity;
        PlayerEntity beHugedEntity = Singleton<EntityManager>.GetInstance().GetEntityByDatasetId(beHugedDatasetId) as PlayerEntity;

        // Returns CanRemoveHugRelation when at least one side is absent, after clearing whichever
        // side is present; returns OperateOK when both are present and both have been cleared.
        if (hugEntity == null && beHugedEntity == null)
        {
            return EmLogicCode.CanRemoveHugRelation;
        }

        if (hugEntity != null)
        {
            hugEntity.ChangeHugState(beHugedEntity, CharacterEntity.HugState.HugState_None);

            if (beHugedEntity == null)
            {
                return EmLogicCode.CanRemoveHugRelation;
            }
        }

        if (beHugedEntity != null)
        {
            beHugedEntity.ChangeHugState(null,  CharacterEntity.HugState.HugState_None);

            if (hugEntity == null)
            {
                return EmLogicCode.CanRemoveHugRelation;
            }
        }
           

        return EmLogicCode.OperateOK;
    }
}
