/*
 * Decides which characters the local player may attack under an attack mode and target type, and
 * picks the nearest such target. Listing scans the EntityManager's entityList, filters with
 * CanAttackBaseCondition, tries the monster rules first and falls back to the player rules for
 * whatever they reject. The nearest-target methods either hand monster-only searches to
 * UserController or rank that list by distance, preferring a player or monster over a nearest pet.
 * The loop variants share the static mTabEntityList of GetDatasetId values already chosen, so
 * repeated calls move on to new targets; that list is emptied when it grows past 50, when a search
 * finds nothing new, or through ClearTabEntityList and Clear. The custom and span-wild accessors
 * read int lists from xyjClient.Setting and fall back to Peace or Guide when data is missing.
 */
using UnityEngine;
using xys.UI;
using System.Collections.Generic;
using Common;
using FenteDex;

/// <summary>
/// 攻击模式管理
/// </summary>
public class AttackModeManager : Singleton<AttackModeManager>
{
    /// <summary>
    /// Raw mode value kept as an int; both accessors of SetAttackMode read and write it, and Clear
    /// puts it back to 0.
    /// </summary>
    private int mAttackMode;

    public int SetAttackMode
    {
        get
        {
            return mAttackMode;
        }
        set
        {
            mAttackMode = value;
        }
    }

    /// <summary>
    /// Also empties the shared static target history, so the next loop search starts without
    /// skipping anything.
    /// </summary>
    public void Clear()
    {
        mAttackMode = 0;

        ClearTabEntityList();
    }

    /// <summary>
    /// Casts the stored int to TAttactMode; a null list or an index outside 0..Count-1 yields
    /// Peace, so a caller cannot tell a stored Peace from a miss.
    /// </summary>
    public TAttactMode GetCustomAttackModeByIndex(int index)
    {
        if (xyjClient.Setting.CustomAttackMode == null)
        {
            return TAttactMode.Peace;
        }

        if (index < 0 || index >= xyjClient.Setting.CustomAttackMode.Count)
        {
            return TAttactMode.Peace;
        }

        return (TAttactMode)(xyjClient.Setting.CustomAttackMode[index]);
    }

    /// <summary>
    /// Reports 0 when the setting list is null, so a loop of 0..count-1 over
    /// GetCustomAttackModeByIndex never reaches the fallback.
    /// </summary>
    public int GetCustomAttackModeCnt()
    {
        if (xyjClient.Setting.CustomAttackMode == null)
        {
            return 0;
        }

        return xyjClient.Setting.CustomAttackMode.Count;
    }

    /// <summary>
    /// Matches on the raw int value, not on a TAttactMode.
    /// </summary>
    public bool IsCustomAttackMode(int attackMode)
    {
        if (xyjClient.Setting.CustomAttackMode == null)
        {
            return false;
        }

        if (xyjClient.Setting.CustomAttackMode.Contains(attackMode))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Returns -1 both when the list is null and when the mode is absent, the same value IndexOf
    /// uses for not found.
    /// </summary>
    public int GetIndexInCustomAttackMode(int attackMode)
    {
        if (xyjClient.Setting.CustomAttackMode == null)
        {
            return -1;
        }

        return xyjClient.Setting.CustomAttackMode.IndexOf(attackMode);
    }

    public int GetSpanWildAttackModeCnt()
    {
        if (xyjClient.Setting.SpanWildAttackMode == null)
        {
            return 0;
        }

        return xyjClient.Setting.SpanWildAttackMode.Count;
    }

    /// <summary>
    /// Unlike the custom list, a null list or bad index falls back to Guide here, not Peace.
    /// </summary>
    public TAttactMode GetCurSpanWildAttackModeByIndex(int index)
    {
        if (xyjClient.Setting.SpanWildAttackMode == null)
        {
            return TAttactMode.Guide;
        }

        if (index < 0 || index >= xyjClient.Setting.SpanWildAttackMode.Count)
        {
            return TAttactMode.Guide;
        }

        return (TAttactMode)(xyjClient.Setting.SpanWildAttackMode[index]);
    }

    public int GetIndexInSpanWildAttackMode(int attackMode)
    {
        if (xyjClient.Setting.SpanWildAttackMode == null)
        {
            return -1;
        }

        return xyjClient.Setting.SpanWildAttackMode.IndexOf(attackMode);
    }


    /// <summary>
    /// 获得可以攻击的目标列表
    /// </summary>
    /// <param name="userEntity"></param>
    /// <param name="attackMode"></param>
    /// <param name="tagetType"></param>
    /// <returns></returns>
    public static List<FenteDex.CharacterEntity> GetAttackEntityList(FenteDex.CharacterEntity userEntity, TAttactMode attackMode, TAttactTargetType tagetType)
    {
        // A null user or a null entity array gives null rather than an empty list, so callers must
        // check for null before reading Count.
        if (userEntity == null)
        {
            return null;
        }

        FenteDex.CharacterEntity hitter = null;
        FenteDex.EntityCL[] entityList = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().entityList;
        if (entityList == null)
        {
            return null;
        }

        bool canAttack = false;
        List<FenteDex.CharacterEntity> attackEntityList = new List<FenteDex.CharacterEntity>();
        for (int i = 0; i < entityList.Length; i++)
        {
            // Entries that are not CharacterEntity become null through the cast and are dropped by
            // CanAttackBaseCondition, which rejects null.
            hitter = entityList[i] as FenteDex.CharacterEntity;
            if (!CanAttackBaseCondition(hitter))
            {
                continue;
            }

            // With AttactPlayers only pets and players get past this point; any other target type
            // also keeps monsters and NPCs.
            if (tagetType == TAttactTargetType.AttactPlayers && !hitter.IsPet() && !hitter.IsPlayer())
            {
                continue;
            }

            // The monster rules run first and reject players and pets, so those fall through to
            // the player rules, where attackMode matters; a monster of camp 2 facing an attacker
            // of camp 1 is added without looking at the mode at all.
            canAttack = IsCanAttackMonster(userEntity, hitter);

            if (!canAttack)
            {
                canAttack = IsCanAttackPlayer(userEntity, hitter, attackMode);
            }

            if (canAttack)
            {
                attackEntityList.Add(hitter);
            }
        }

        return attackEntityList;
    }

    /// <summary>
    /// 保存用于循环打怪已经去找过的目标，防止重复遍历找相同的目标
    /// 数量为了性能在50的时候清空
    /// </summary>
    private static List<uint> mTabEntityList = new List<uint>();

    /// <summary>
    /// 获得可以攻击的目标列表
    /// </summary>
    /// <param name="userEntity"></param>
    /// <param name="attackMode"></param>
    /// <param name="tagetType"></param>
    /// <returns></returns>
    public static List<FenteDex.CharacterEntity> GetAttackEntityListLoop(CharacterEntity userEntity, TAttactMode attackMode, TAttactTargetType tagetType)
    {
        // Same scan as GetAttackEntityList, with one extra filter against the shared history; it
        // returns null if the history list itself is null.
        if (userEntity == null || mTabEntityList == null)
        {
            return null;
        }

        FenteDex.CharacterEntity hitter = null;
        FenteDex.EntityCL[] entityList = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().entityList;
        if (entityList == null)
        {
            return null;
        }

        bool canAttack = false;
        List<FenteDex.CharacterEntity> attackEntityList = new List<FenteDex.CharacterEntity>();
        for (int i = 0; i < entityList.Length; i++)
        {
            hitter = entityList[i] as FenteDex.CharacterEntity;
            if (!CanAttackBaseCondition(hitter))
            {
                continue;
            }

            // The skip compares GetDatasetId values, so once one entity is picked, every entity
            // reporting that same value is passed over until the history is cleared.
            if (mTabEntityList.Contains(hitter.GetDatasetId()))
            {
                continue;
            }

            if (tagetType == TAttactTargetType.AttactPlayers && !hitter.IsPet() && !hitter.IsPlayer())
            {
                continue;
            }

            canAttack = IsCanAttackMonster(userEntity, hitter);

            if (!canAttack)
            {
                canAttack = IsCanAttackPlayer(userEntity, hitter, attackMode);
            }

            if (canAttack)
            {
                attackEntityList.Add(hitter);
            }
        }

        return attackEntityList;
    }

    /// <summary>
    /// 判断玩家是否能被攻击
    /// </summary>
    /// <param name="userEntity"></param>
    /// <param name="hitter"></param>
    /// <param name="attackMode"></param>
    /// <returns></returns>
    public static bool IsCanAttackPlayer(FenteDex.CharacterEntity attacker, FenteDex.CharacterEntity hitter, TAttactMode attackMode)
    {
        // The checks run in a fixed order and the first one that decides wins; teammates and
        // spouses are excluded before any mode rule, so even AllKill cannot hit them unless
        // IsPkNotConsiderTeamMap is true.
        if (attacker == null || hitter == null)
        {
            return false;
        }

        if (!attacker.CanAttackPlayer())
        {
            return false;
        }

        //目标所在阵营没有开启PK
        if (hitter.mPvpClamp == 0)
        {
            return false;
        }

        if (!(hitter.IsPlayer() || hitter.IsPet()))
        {
            return false;
        }

        // Comparing with 0 rejects whichever TAttactMode member has the value 0.
        if (attackMode == 0)
        {
            return false;
        }

        // A pet is replaced by its master, so it is judged by its owner's relations; a null
        // master, or a pet whose master is the attacker, is rejected here.
        attacker = GetPlayerEntity(attacker);
        hitter = GetPlayerEntity(hitter);
        if (attacker == null || hitter == null || attacker == hitter)
        {
            return false;
        }

        //目标处于安全区内
        if (!hitter.CanAttackByPlayer())
        {
            return false;
        }

        //如果不是武斗场， 不能攻击队友以及配偶
        if (!Singleton<CMapManager>.GetInstance().IsPkNotConsiderTeamMap())
        {
            // The teammate and spouse lookups use the mapped hitter's mEntityID, i.e. the master's
            // id when the target was a pet.
            bool isTeammate = Singleton<TeamManager>.GetInstance().IsTeammate(hitter.mEntityID);
            if (isTeammate)
            {
                return false;
            }

            bool isCouple = Singleton<MarryManager>.GetInstance().IsCouple((ulong)hitter.mEntityID);
            if (isCouple)
            {
                return false;
            }
        }

        //在各种模式都可以攻击不同阵营的玩家
        if (attackMode == TAttactMode.AllKill)
        {
            return true;
        }

        //师门模式
        if (attackMode == TAttactMode.Guide)
        {
            // Guide mode spares only members of the same GuildId; if either side is not a
            // PlayerEntity the cast gives null, IsPlayerSameIM returns false, and the target
            // counts as attackable.
            if (IsPlayerSameIM(attacker as PlayerEntity, hitter as PlayerEntity))
            {
                return false;
            }
            return true;
        }

        //氏族模式
        //相同的阵营不能攻击
        if (attackMode == TAttactMode.Battle)
        {
            // Battle mode blocks only targets that share a non-zero mPvpClamp with the attacker.
            if (IsFriendlyWithUserByPvpCamp(attacker, hitter))
            {
                return false;
            }
            return true;
        }

        //组队模式
        if (attackMode == TAttactMode.Team)
        {
            // Team mode allows every target that survived the checks above, since teammates were
            // already removed on ordinary maps.
            return true;
        }

        //服务器
        //跨区为野外模式
        if (attacker.GetGateWayId() != hitter.GetGateWayId())
        {
            return true;
        }


        //工会模式            
        if (attackMode == TAttactMode.Union)
        {
            // Union mode rejects targets whose mSSCampType the guild manager reports as allied
            // with the attacker's; unallied targets still go on to the camp comparison below.
            bool isCampUnion = Singleton<GuildManager>.GetInstance().IsCampUnion(attacker.mSSCampType, hitter.mSSCampType);
            if (isCampUnion)
            {
                return false;
            }
        }

        //阵营模式
        if (attacker.mSSCampType != hitter.mSSCampType)
        {
            return true;
        }

        return false;

    }

    /// <summary>
    /// 简单检测是否能攻击玩家，用于自动寻敌
    /// </summary>
    /// <param name="attacker"></param>
    /// <param name="hitter"></param>
    /// <param name="attackMode"></param>
    /// <returns></returns>
    public static bool IsCanAttackPlayerSimple(FenteDex.UserEntity attacker, FenteDex.CharacterEntity hitter)
    {
        // Runs the same rule chain as IsCanAttackPlayer, but takes the mode from the attacker's
        // GetAttackMode, skips attacker.CanAttackPlayer and the spouse check, and maps only the
        // hitter to its master.
        if (attacker == null || hitter == null)
        {
            return false;
        }

        //目标所在阵营没有开启PK
        if (hitter.mPvpClamp == 0)
        {
            return false;
        }

        if (!(hitter.IsPlayer() || hitter.IsPet()))
        {
            return false;
        }

        int attackModeTmp = attacker.GetAttackMode();
        TAttactMode attackMode = (TAttactMode)(attackModeTmp);
        if (attackMode == 0)
        {
            return false;
        }

        hitter = GetPlayerEntity(hitter);
        // Because the hitter is mapped first, one of the user's own pets turns into the user and
        // is rejected by the equality test.
        if (hitter == null || attacker == hitter)
        {
            return false;
        }

        //目标处于安全区内
        if (!hitter.CanAttackByPlayer())
        {
            return false;
        }

        //如果不是武斗场， 不能攻击队友以及配偶
        if (!Singleton<CMapManager>.GetInstance().IsPkNotConsiderTeamMap())
        {
            bool isTeammate = Singleton<TeamManager>.GetInstance().IsTeammate(hitter.mEntityID);
            if (isTeammate)
            {
                return false;
            }
        }

        //在各种模式都可以攻击不同阵营的玩家
        if (attackMode == TAttactMode.AllKill)
        {
            return true;
        }

        //师门模式
        if (attackMode == TAttactMode.Guide)
        {
            if (IsPlayerSameIM(attacker, hitter as PlayerEntity))
            {
                return false;
            }
            return true;
        }

        //氏族模式
        //相同的阵营不能攻击
        if (attackMode == TAttactMode.Battle)
        {
            if (IsFriendlyWithUserByPvpCamp(attacker, hitter))
            {
                return false;
            }
            return true;
        }

        //组队模式
        if (attackMode == TAttactMode.Team)
        {
            return true;
        }

        //服务器
        //跨区为野外模式
        if (attacker.GetGateWayId() != hitter.GetGateWayId())
        {
            return true;
        }

        //工会模式            
        if (attackMode == TAttactMode.Union)
        {
            bool isCampUnion = Singleton<GuildManager>.GetInstance().IsCampUnion(attacker.mSSCampType, hitter.mSSCampType);
            if (isCampUnion)
            {
                return false;
            }
        }

        //阵营模式
        if (attacker.mSSCampType != hitter.mSSCampType)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 得到最后攻击的玩家
    /// </summary>
    /// <param name="character"></param>
    /// <returns></returns>
    public static FenteDex.CharacterEntity GetPlayerEntity(FenteDex.CharacterEntity character)
    {
        // Non-pets, including null, come back unchanged; for a pet the result is whatever
        // GetMaster returns, which callers test for null.
        PetEntity pet = character as PetEntity;
        if (pet != null)
        {
            return pet.GetMaster();
        }

        return character;
    }

    /// <summary>
    /// Shared first filter for every scan: rejects null, dead entities and the user's own pets
    /// before any mode logic runs.
    /// </summary>
    public static bool CanAttackBaseCondition(FenteDex.CharacterEntity character)
    {
        if (character == null || character.EntityIsDead() || character.IsMyPet())
        {
            return false;
        }

        //特殊生物不能被攻击
        if (character.GetSlot() == 0)
        {
            // Entities whose GetSlot is 0 are never targets, whatever their camp or type.
            return false;
        }

        return true;
    }

    /// <summary>
    /// 判断怪物是否可以攻击
    /// </summary>
    /// <param name="userEntity"></param>
    /// <param name="hitter"></param>
    /// <returns></returns>
    public static bool IsCanAttackMonster(FenteDex.CharacterEntity attacker, FenteDex.CharacterEntity hitter)
    {
        // Only non-player, non-pet characters with a non-zero mPvpClamp that are monsters or NPCs
        // can pass; any other kind ends in false.
        if (attacker == null || hitter == null)
        {
            return false;
        }

        if (hitter.IsPet() || hitter.IsPlayer())
        {
            return false;
        }

        //不能攻击阵营为0的NPC
        if (hitter.mPvpClamp == 0)
        {
            return false;
        }

        if (hitter.IsMonster() || hitter.IsNPC())
        {
            // Bosses are skipped only when the attacker reports it cannot attack bosses;
            // non-bosses go straight to the camp test.
            if (!attacker.CanAttackBoss() && IsBoss(hitter))
            {
                return false;
            }

            //阵营为0的不攻击
            if (IsCanAttackByCampCondition(attacker, hitter))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 是否为boss
    /// </summary>
    /// <param name="character"></param>
    /// <returns></returns>
    public static bool IsBoss(FenteDex.CharacterEntity character)
    {
        // Needs both a monster or NPC flag and an NPCEntity instance; anything else, even with a
        // boss-like type, gives false.
        if (character == null)
        {
            return false;
        }

        if (character.IsMonster() || character.IsNPC())
        {
            FenteDex.NPCEntity npc = character as FenteDex.NPCEntity;
            if (npc != null && npc.IsBoss())
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 是否采集材料
    /// </summary>
    /// <param name="entityCL"></param>
    /// <returns></returns>
    public static bool IsCollecMetarial(FenteDex.EntityCL entityCL)
    {
        // True only for NPC entities whose NPCEntity reports harvest material or a collectable.
        if (entityCL == null)
        {
            return false;
        }

        if (entityCL.IsNPC())
        {
            FenteDex.NPCEntity npc = entityCL as FenteDex.NPCEntity;
            if (npc != null)
            {
                if (npc.IsHarvestMaterial() || npc.IsCollection())
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// NPC定义了阵营
    /// </summary>
    /// <param name="character"></param>
    /// <returns></returns>
    public static bool IsNpcButHasCamp(FenteDex.CharacterEntity character)
    {
        // Counterpart of IsPureNpc: for an NPC, exactly one of the two is true, decided by whether
        // mPvpClamp is 0; both are false for null or non-NPCs.
        if (character == null)
        {
            return false;
        }

        if (!character.IsNPC())
        {
            return false;
        }

        if (character.mPvpClamp == 0)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// NPC没有定义阵营
    /// </summary>
    /// <param name="character"></param>
    /// <returns></returns>
    public static bool IsPureNpc(FenteDex.CharacterEntity character)
    {
        if (character == null)
        {
            return false;
        }

        if (!character.IsNPC())
        {
            return false;
        }

        if (character.mPvpClamp == 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 是否可以查看血条信息
    /// 在野外阵营为0的NPC不能显示血条信息
    /// </summary>
    public static bool IfCanLookBloodInfo(FenteDex.CharacterEntity hitter)
    {
        // The local user's own entity is excluded along with camp-0 entities.
        if (hitter == null || hitter.mPvpClamp == 0 || hitter.IsUser())
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 判断中对玩家是否为师门关系
    /// </summary>
    /// <param name="userEntity"></param>
    /// <param name="target"></param>
    /// <returns></returns>
    public static bool IsPlayerSameIM(FenteDex.PlayerEntity userEntity, FenteDex.PlayerEntity target)
    {
        // GuildId 0 means no guild, so two players who both have 0 are not treated as sharing one.
        if (userEntity == null || target == null)
        {
            return false;
        }

        if (userEntity.GuildId == 0 || target.GuildId == 0)
        {
            return false;
        }

        if (userEntity.GuildId == target.GuildId)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 阵营条件
    /// </summary>
    /// <param name="user"></param>
    /// <param name="hitter"></param>
    /// <returns></returns>
    public static bool IsCanAttackByCampCondition(FenteDex.CharacterEntity attacker, FenteDex.CharacterEntity hitter)
    {
        if (attacker == null || hitter == null)
        {
            return false;
        }

        // Both camps must be non-zero and different; a zero on either side blocks the attack.
        uint tAttackerFightArea = attacker.mPvpClamp;
        uint tHurtFightArea = hitter.mPvpClamp;

        if (tAttackerFightArea == 0 || tHurtFightArea == 0 || tAttackerFightArea == tHurtFightArea)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 判断与主角是否同阵营
    /// </summary>
    /// <param name="userEntity"></param>
    /// <param name="otherEntity"></param>
    /// <returns></returns>
    public static bool IsFriendlyWithUserByPvpCamp(FenteDex.CharacterEntity userEntity, FenteDex.CharacterEntity otherEntity)
    {
        // A null user falls back to the local user entity. Friendly means the other camp is
        // non-zero and equal, so a user of camp 0 is friendly with no one.
        if (otherEntity == null)
        {
            return false;
        }

        if (userEntity == null)
        {
            userEntity = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
        }

        if (userEntity == null)
        {
            return false;
        }

        if (otherEntity.mPvpClamp == 0 || userEntity.mPvpClamp != otherEntity.mPvpClamp)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 判断与主角是否敌对
    /// </summary>
    /// <param name="userEntity"></param>
    /// <param name="otherEntity"></param>
    /// <returns></returns>
    public static bool IsEnemyWithUserByPvpCamp(FenteDex.CharacterEntity userEntity, FenteDex.CharacterEntity otherEntity)
    {
        if (otherEntity == null)
        {
            return false;
        }

        if (userEntity == null)
        {
            userEntity = FenteDex.Singleton<FenteDex.EntityManager>.GetInstance().GetUserEntity();
        }

        if (userEntity == null)
        {
            return false;
        }

        // Enemy means the other camp is non-zero and differs; a user of camp 0 facing camp 2
        // counts as an enemy, so this is not simply the negation of IsFriendlyWithUserByPvpCamp.
        if (otherEntity.mPvpClamp == 0 || userEntity.mPvpClamp == otherEntity.mPvpClamp)
        {
            return false;
        }

        return true;
    }
   
    /// <summary>
    /// minDistance both sets the search radius (default 25) and, inside the loop, tracks the
    /// nearest distance found so far.
    /// </summary>
    public static CharacterEntity GetNearestCanAttackEntity(FenteDex.CharacterEntity userEntity, TAttactMode attackMode, TAttactTargetType tagetType, float minDistance = 25)
    {
        if (userEntity == null)
        {
            return null;
        }

        //效率高的方式，先找到怪，只看怪
        if (tagetType == TAttactTargetType.AttactMonster)
        {
            //寻敌参数
            FenteDex.CharacterEntity monster = UserController.GetNearestAuthenticMonsterEntity(userEntity, minDistance);
            return monster;
        }

        //取得所有攻击目标
        List<FenteDex.CharacterEntity> entityList = GetAttackEntityList(userEntity, attackMode, tagetType);
        if (entityList == null)
        {
            return null;
        }

        FenteDex.CharacterEntity hitter = null;
        FenteDex.CharacterEntity entity = null;
        // max keeps the original radius fixed, because minDistance shrinks as closer targets are
        // found.
        float max = minDistance;
        //取得除宠物外最近的目标
        FenteDex.CharacterEntity monsterEntity = null;
        float monsterDis = 0;
        //取得除宠物外最近的玩家
        FenteDex.CharacterEntity playerEntity = null;
        float playerDis = 0;
        //取得最近的宠物
        FenteDex.CharacterEntity petEntity = null;
        float distance = 0;
        for (int i = 0; i < entityList.Count; i++)
        {
            hitter = entityList[i];

            if (hitter == null)
            {
                continue;
            }

            distance = BattleModule.BattleAsset.GetDistance(userEntity.GetPosition(), hitter.GetPosition());

            if (distance > max)
            {
                continue;
            }

            // The first in-range player, pet and non-pet found fill their slots whatever their
            // distance, so a fallback exists even if a closer entity of another kind becomes the
            // nearest.
            if (playerEntity == null && hitter.IsPlayer())
            {
                playerEntity = hitter;
                playerDis = distance;
            }
            else if (petEntity == null && hitter.IsPet())
            {
                petEntity = hitter;
            }
            else if (monsterEntity == null && !hitter.IsPet())
            {
                monsterEntity = hitter;
                monsterDis = distance;
            }

            // Strict less-than: at radius 25, a target at exactly 25 can fill a slot but never
            // becomes entity, and of two at equal distance the earlier one stays.
            if (distance < minDistance)
            {
                if (hitter.IsPlayer())
                {
                    playerEntity = hitter;
                    playerDis = distance;
                }
                else if (hitter.IsPet())
                {
                    petEntity = hitter;
                }
                else
                {
                    monsterEntity = hitter;
                    monsterDis = distance;
                }
                minDistance = distance;
                entity = hitter;
            }
        }

        //如果最近的是宠物，最近的玩家不是宠物,则取最近人或者最近怪物
        if (entity == null || playerEntity == null)
        {
            return entity;
        }

        // When the nearest is a pet, the player wins if it is closer than the recorded monster or
        // no monster was recorded (monsterDis still 0); with pet 3, player 10 and monster 8, the
        // monster at 8 is returned.
        if (entity.IsPet())
        {
            if (playerDis < monsterDis || monsterDis == 0)
            {
                return playerEntity;
            }
            else if (monsterDis > 0)
            {
                return monsterEntity;
            }
        }

        return entity;
    }

    /// <summary>
    /// Empties the shared history so the loop search can pick earlier targets again.
    /// </summary>
    public static void ClearTabEntityList()
    {
        if (mTabEntityList != null)
        {
            mTabEntityList.Clear();
        }
    }


    /// <summary>
    /// 获得可以攻击的目标列表， 循环打怪时使用
    /// </summary>
    /// <param name="userEntity"></param>
    /// <returns></returns>
    public static CharacterEntity GetNearestCanAttackEntityLoop()
    {
        // Reads everything from the local user: radius from xyjClient.Setting.FindDistance, mode
        // and target type from the entity's getters.
        if (mTabEntityList == null)
        {
            return null; 
        }

        UserEntity userEntity = FenteDex.Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (userEntity == null)
        {
            return null;
        }

        // Once the history holds more than 50 ids, that is 51, it is emptied before searching.
        if (mTabEntityList.Count > 50)
        {
            mTabEntityList.Clear();
        }

        float minDistance = xyjClient.Setting.FindDistance;

        int tmp = userEntity.GetAttackMode();
        TAttactMode attackMode = (TAttactMode)(tmp);

        tmp = userEntity.GetAttackTargetType();
        TAttactTargetType tagetType = (TAttactTargetType)tmp;

        //效率高的方式，先找到怪，只看怪
        if (tagetType == TAttactTargetType.AttactMonster)
        {
            //寻敌参数
            FenteDex.CharacterEntity monster = UserController.GetNearestAuthenticMonsterEntityLoop(userEntity, minDistance, mTabEntityList);

            // The chosen monster's id is recorded so the next call skips it; if nothing new was
            // found while the history had entries, it is cleared and the search runs once more, so
            // the loop starts again from the nearest.
            if (monster != null)
            {
                mTabEntityList.Add(monster.GetDatasetId());
            }
            else
            {
                if (mTabEntityList.Count > 0)
                {
                    mTabEntityList.Clear();

                    monster = UserController.GetNearestAuthenticMonsterEntityLoop(userEntity, minDistance, mTabEntityList);
                }
            }

            return monster;
        }

        //取得所有攻击目标
        List<FenteDex.CharacterEntity> entityList = GetAttackEntityListLoop(userEntity, attackMode, tagetType);
        // Same restart rule for the full scan: an empty or null result with a non-empty history
        // clears it and scans once more.
        if (entityList == null || entityList.Count == 0)
        {
            if (mTabEntityList.Count > 0)
            {
                mTabEntityList.Clear();

                entityList = GetAttackEntityListLoop(userEntity, attackMode, tagetType);
            }
        }

        if (entityList == null)
        {
            return null;
        }

        FenteDex.CharacterEntity hitter = null;
        FenteDex.CharacterEntity entity = null;
        float max = minDistance;
        //取得除宠物外最近的目标
        FenteDex.CharacterEntity monsterEntity = null;
        float monsterDis = 0;
        //取得除宠物外最近的玩家
        FenteDex.CharacterEntity playerEntity = null;
        float playerDis = 0;
        //取得最近的宠物
        FenteDex.CharacterEntity petEntity = null;
        float distance = 0;
        // Ranking mirrors GetNearestCanAttackEntity, but the result is kept in entity so it can be
        // recorded before returning.
        for (int i = 0; i < entityList.Count; i++)
        {
            hitter = entityList[i];

            if (hitter == null)
            {
                continue;
            }

            distance = BattleModule.BattleAsset.GetDistance(userEntity.GetPosition(), hitter.GetPosition());

            if (distance > max)
            {
                continue;
            }

            if (playerEntity == null && hitter.IsPlayer())
            {
                playerEntity = hitter;
                playerDis = distance;
            }
            else if (petEntity == null && hitter.IsPet())
            {
                petEntity = hitter;
            }
            else if (monsterEntity == null && !hitter.IsPet())
            {
                monsterEntity = hitter;
                monsterDis = distance;
            }

            if (distance < minDistance)
            {
                if (hitter.IsPlayer())
                {
                    playerEntity = hitter;
                    playerDis = distance;
                }
                else  if (hitter.IsPet())
                {
                    petEntity = hitter;
                }
                else
                {
                    monsterEntity = hitter;
                    monsterDis = distance;
                }
                minDistance = distance;
                entity = hitter;
            }
        }

        //如果最近的是宠物，最近的玩家不是宠物,则取最近人或者最近怪物
        if (entity == null || playerEntity == null)
        {
        }
        else
        {

            if (entity.IsPet())
            {
                if (playerDis < monsterDis || monsterDis == 0)
                {
                    entity = playerEntity;
                }
                else if (monsterDis > 0)
                {
                    entity = monsterEntity;
                }
            }
        }

        // Only a selected target is recorded; a null result leaves the history unchanged.
        if (entity != null)
        {
            mTabEntityList.Add(entity.GetDatasetId());
        }

        return entity;
    }

    /// <summary>
    /// 目标是否可以被攻击
    /// <returns></returns>
    public static bool EntityCanBeAttacked(UserEntity userEntity,CharacterEntity target)
    {
        // Checks one given target with the user's own mode and target type, after the same base
        // filter the scans use.
        if (target == null || userEntity == null)
        {
            return false;
        }

        if (!CanAttackBaseCondition(target))
        {
            return false;
        }

        int attackModeTmp = userEntity.GetAttackMode();
        TAttactMode attackMode = (TAttactMode)(attackModeTmp);

        int tmp = userEntity.GetAttackTargetType();
        TAttactTargetType tagetType = (TAttactTargetType)tmp;

        bool canAttack = false;
        switch (tagetType)
        {
            case TAttactTargetType.AttactMonster:
                canAttack = IsCanAttackMonster(userEntity, target);
                break;
            case TAttactTargetType.AttactPlayers:
                canAttack = IsCanAttackPlayer(userEntity, target, attackMode);
                break;
            // Any target type other than monsters or players tries the player rules first and then
            // the monster rules, the reverse of the order in the list scans.
            default:
                canAttack = IsCanAttackPlayer(userEntity, target, attackMode);
                if (!canAttack)
                {
                    canAttack = IsCanAttackMonster(userEntity, target);
                }
                break;
        }

        return canAttack;
    }
}
