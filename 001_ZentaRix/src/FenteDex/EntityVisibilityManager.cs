/*
 * Caps how many other players, pets, monsters and wings are drawn at once, using hardware-quality
 * limits and the user's display settings. Add and remove callbacks start most new entities hidden
 * and keep the shown counters in step with what is visible. OnUpdate runs on a throttled timer: it
 * first hides entities beyond the show distance plus a margin, then reveals hidden ones inside the
 * show distance while their counters are below the caps, enemies before others. Lowering a cap
 * through SetMaxSeenPlayerNum, SetMaxSeenPetNum or RefreshDisplayerSet hides the surplus at once,
 * starting from the far end of the entity array. Index 0 of that array is treated as the local
 * user and is never hidden here.
 */
using System.Collections.Generic;
using T3Sheets;
using BattleModule;
using FenteDex;
using UnityEngine;
using GamesirSDK;

namespace FenteDex
{
    class EntityVisibilityManager : Singleton<EntityVisibilityManager>
    {
        /// <summary>
        /// Player cap, normally replaced in the constructor through SetMaxSeenPlayerNum; a hidden
        /// player is revealed only while mShowPlayerNum is below it, except for hated, always-shown
        /// or hugged players.
        /// </summary>
        private int mMaxSeenPlayerAllowed = 30; //看到玩家的最大个数

        //允许显示宠物的个数
        private int mMaxSeenPetAllowed = 30;

        private int mShowPlayerNum;                  //当前显示的玩家个数
        private int mShowMonsterNum;                 //当前显示的怪兽个数

        /// <summary>
        /// Assigned only by SetMaxSeenPlayerNum and RefreshDisplayerSet, so the constructor's
        /// SetMaxSeenPlayerNum call is what first gives it a value.
        /// </summary>
        private int mMaxSeenMonsterNum;              //允许显示的怪物的最大数量,由硬件性能决定
        private int mShowPetNum;                     //当前显示的宠物数
        private int mShowWingCount;                  //当前显示的翅膀数
        private int mMaxShowWingCount;               //当前显示的最大翅膀数

        private float mUpdateTime;                   //更新计时
        /// <summary>
        /// Hysteresis margin: entities are hidden only beyond ShowDistance + 4 but revealed only
        /// within ShowDistance, so one standing at ShowDistance + 2 keeps its current state instead
        /// of flickering on every pass.
        /// </summary>
        private float mDelta = 4f;                  //隐藏实体时加的距离补偿

        /// <summary>
        /// Array indices of non-enemy players and pets plus statues, rebuilt on every update pass
        /// and revealed after the enemy list.
        /// </summary>
        List<int> mEntityList = new List<int>();
        /// <summary>
        /// Array indices of enemy players and pets plus hideable monsters; this list is revealed
        /// first, so these entities claim free slots under each cap before others.
        /// </summary>
        List<int> mEnemyList = new List<int>();

        private bool mShowName;						//是否显示名字
        private bool mShowPetBubble;					//是否显示宠物泡泡

        public EntityVisibilityManager()
        {
            // A non-positive hardware player count falls back to a cap of 10 visible players.
            int playerCount = HardWareQuality.CurPlayerCount;
            if(playerCount <= 0)
            {
                SetMaxSeenPlayerNum(10);
            }
            else
            {
                SetMaxSeenPlayerNum(playerCount);
            }
             
            SetMaxSeenPetNum(HardWareQuality.CurPetCount);
            
            // The name and pet-bubble flags are loaded from saved preferences; SetShowName and
            // SetShowPetBubble write them back under the same keys.
            mShowName = SysSetPlayerPrefsManager.GetInstance().GetSysDispName("T3SS.PLAYERNAME");
            mShowPetBubble = SysSetPlayerPrefsManager.GetInstance().GetSysDispName("T3SS.PETBUBBLE");

            mMaxShowWingCount = HardWareQuality.HardWareMaxWingCount;
        }
        /// <summary>
        /// 清理数据
        /// </summary>
        public void Clear()
        {
            // Only the counters and the timer are reset; caps, display flags and the index lists
            // keep their values.
            mShowPlayerNum = 0;
            mShowMonsterNum = 0;
            mShowPetNum = 0;
            mUpdateTime = 0;
            mShowWingCount = 0;
        }
        /// <summary>
        /// 保持帧数
        /// </summary>
        /// <param name="deltaTime"></param>
        public void OnUpdate(float deltaTime)
        {
            // Elapsed time accumulates across frames, and a pass runs only every 0.5 s at quality
            // level 2 or above, or every 0.25 s below that.
            mUpdateTime += deltaTime;
            if(HardWareQuality.CurQualityLevel >= 2)
            {
                if(mUpdateTime < 0.5f)
                {
                    return;
                }
            }
            else
            {
                if(mUpdateTime < 0.25f)
                {
                    return;
                }
            }
            mEntityList.Clear();
            mEnemyList.Clear();
            //先进行隐藏实体
            EntityCL[] allEntity = EntityManager.GetInstance().entityList;
            // With no entity array the timer is not reset, so the pass is retried on the next
            // call.
            if (allEntity == null)
            {
                return;
            }

            // Hiding runs first so that slots freed by far-away entities are available to the
            // reveal passes that follow.
            UpdateHideEntity(allEntity);

            UpdateShowEntity(allEntity, mEnemyList);
            UpdateShowEntity(allEntity, mEntityList);
            mUpdateTime = 0;
        }
        /// <summary>
        /// 检查隐藏的实体
        /// </summary>
        /// <param name="allEntity"></param>
        private void UpdateHideEntity(EntityCL[] allEntity)
        {
            if(allEntity == null)
            {
                return;
            }
            CharacterEntity userEntity = null;
            // Index 0 is taken as the local user and serves only as the reference for
            // friend-or-enemy checks; it is never hidden by this loop.
            for (int i = 0; i < allEntity.Length; i++)
            {
                if(i == 0)
                {
                    userEntity = allEntity[i] as CharacterEntity;
                    continue;
                }
                CharacterEntity entity = allEntity[i] as CharacterEntity;
                if (entity == null)
                {
                    continue;
                }
                // Players are listed for the reveal pass before any skip, so inactive,
                // always-shown, hugged or already hidden players are still considered there.
                if (entity.GetEntityType() == EntityType.Player)
                {
                    if(SkillManager.IsFriend(userEntity, entity) == EmFriendShipType.EmEnemy)
                    {
                        mEnemyList.Add(i);
                    }
                    else
                    {
                        mEntityList.Add(i);
                    }
                    
                    // The distance is refreshed here for every listed player, before the skip
                    // checks below.
                    float dis = entity.UpdateEntityDistance();
                    if (!entity.IsActive())
                    {
                        continue;
                    }
                    // Always-shown players and those held together with the user are never hidden
                    // by distance.
                    if(entity.IsAwalysShow)
                    {
                        continue;
                    }
                    if(HoldManager.GetInstance().IsHugWithUser(entity.GetDatasetId()))
                    {
                        continue;
                    }
                    if(entity.IsHided)
                    {
                        continue;
                    }

                    // A visible player beyond ShowDistance + mDelta is hidden and gives back its
                    // slot, with the counter floored at zero.
                    if (dis > xyjClient.Setting.ShowDistance + mDelta)
                    {
                        mShowPlayerNum--;
                        if (mShowPlayerNum < 0)
                        {
                            mShowPlayerNum = 0;
                        }
                        entity.OnHideObj();
                    }
                    
                }
                else if(entity.IsStatue())
                {
                    // Statues go to the non-enemy list and are hidden by distance like players,
                    // but no counter or cap tracks them.
                    mEntityList.Add(i);
                    float dis = entity.UpdateEntityDistance();
                    if (!entity.IsActive())
                    {
                        continue;
                    }
                    if(entity.IsAwalysShow)
                    {
                        continue;
                    }
                    if(entity.IsHided)
                    {
                        continue;
                    }
                    if(dis > xyjClient.Setting.ShowDistance + mDelta)
                    {
                        entity.OnHideObj();
                    }
                }
                else if (entity.GetEntityType() == EntityType.Pet)
                {
                    PetEntity pet = entity as PetEntity;
                    // Pets with mPlayerSlot 0 are skipped here, as in OnMaxSeenPetNumChanged and
                    // OnRemovePetEntity; OnUpdatePetEntity is the only method that handles them.
                    if (pet == null || pet.mPlayerSlot == 0)
                    {
                        continue;
                    }

                    if (SkillManager.IsFriend(userEntity, entity) == EmFriendShipType.EmEnemy)
                    {
                        mEnemyList.Add(i);
                    }
                    else
                    {
                        mEntityList.Add(i);
                    }

                    float dis = entity.UpdateEntityDistance();
                    if (!entity.IsActive())
                    {
                        continue;
                    }

                    if (entity.IsHided)
                    {
                        continue;
                    }

                    if (dis > xyjClient.Setting.ShowDistance + mDelta)
                    {
                        mShowPetNum--;
                        if (mShowPetNum < 0)
                        {
                            mShowPetNum = 0;
                        }
                        entity.OnHideObj();
                    }
                    
                }
                else if (entity.GetNPCType() == NPCType.Monster)
                {
                    // Monsters without an NpcSheet are skipped; OnAddMonsterEntity leaves them
                    // visible and uncounted.
                    NpcSheet sheet = entity.GetEntitySheet() as NpcSheet;
                    if (sheet == null)
                    {
                        continue;
                    }
                    // Bosses and harvestable monsters are forced visible and kept out of the enemy
                    // list, so they never take a monster slot.
                    if (IgnoreHideNPCType(sheet))
                    {
                        if(entity.IsHided)
                        {
                            entity.OnShowObj();
                        }
                    }
                    else
                    {
                        mEnemyList.Add(i);
                        float dis = entity.UpdateEntityDistance();
                        if (!entity.IsActive())
                        {
                            continue;
                        }
                        if (entity.IsHided)
                        {
                            continue;
                        }
                        if (dis > xyjClient.Setting.ShowDistance + mDelta)
                        {
                            mShowMonsterNum--;
                            entity.OnHideObj();
                        }
                    }
                    
                }
            }
        }
        /// <summary>
        /// Reveals hidden entities listed by index that lie within ShowDistance, in list order,
        /// while the matching counter is below its cap; statues have no cap. The user here comes
        /// from EntityManager rather than index 0, and without a user nothing is revealed.
        /// </summary>
        private void UpdateShowEntity(EntityCL[] allEntity, List<int> entityList)
        {
            if(entityList == null)
            {
                return;
            }
            UserEntity userEntity = EntityManager.GetInstance().GetUserEntity();
            if(userEntity == null)
            {
                return;
            }
            for (int i = 0; i < entityList.Count; i++)
            {
                int index = entityList[i];
                CharacterEntity entity = allEntity[index] as CharacterEntity;
                if (entity == null)
                {
                    continue;
                }

                if (entity.GetEntityType() == EntityType.Player)
                {
                    // A hidden always-shown or hugged player is revealed and counted regardless of
                    // distance or cap.
                    if (entity.IsAwalysShow || HoldManager.GetInstance().IsHugWithUser(entity.GetDatasetId()))
                    {
                        if (entity.IsHided)
                        {
                            entity.OnShowObj();
                            ShowWing(entity);
                            mShowPlayerNum++;
                            continue;
                        }
                    }

                    // Revealing uses the plain ShowDistance, which is tighter than the hiding
                    // threshold.
                    if (entity.UserDistance > xyjClient.Setting.ShowDistance)
                    {
                        continue;
                    }

                    // A player who is already visible only has its wing refreshed.
                    if (!entity.IsHided)
                    {
                        ShowWing(entity);
                        continue;
                    }

                    // A player the user hates is revealed even when the cap is full, so the count
                    // can exceed the cap: with a cap of 20 and 20 players shown, a hated player
                    // makes the count 21.
                    if (userEntity.IfHateEntityByDatasetID(entity.GetDatasetId()))
                    {
                        entity.OnShowObj();
                        ShowWing(entity); 
                        mShowPlayerNum++;
                    }
                    else if (mShowPlayerNum < mMaxSeenPlayerAllowed)
                    {
                        entity.OnShowObj();
                        ShowWing(entity);
                        mShowPlayerNum++;
                    }
                    
                }
                else if (entity.IsStatue())
                {
                    if (entity.UserDistance > xyjClient.Setting.ShowDistance)
                    {
                        continue;
                    }

                    if (!entity.IsHided)
                    {
                        continue;
                    }
                    entity.OnShowObj();
                }
                else if (entity.GetEntityType() == EntityType.Pet)
                {
                    if (entity.UserDistance > xyjClient.Setting.ShowDistance)
                    {
                        continue;
                    }
                    if (!entity.IsHided)
                    {
                        continue;
                    }
                    
                    // Pets follow the same rule with their own cap; for example, with a cap of 5
                    // and 5 pets shown, a nearby hidden pet stays hidden.
                    if (mShowPetNum < mMaxSeenPetAllowed)
                    {
                        entity.OnShowObj();
                        mShowPetNum++;
                    }
                }
                else if (entity.GetNPCType() == NPCType.Monster)
                {
                    if (entity.UserDistance > xyjClient.Setting.ShowDistance)
                    {
                        continue;
                    }
                    if (!entity.IsHided)
                    {
                        continue;
                    }
                    // Monsters are limited by mMaxSeenMonsterNum, which is set from hardware
                    // values in SetMaxSeenPlayerNum and RefreshDisplayerSet.
                    if (mShowMonsterNum < mMaxSeenMonsterNum)
                    {
                        entity.OnShowObj();
                        mShowMonsterNum++;
                    }
                }
            }
        }

        public void OnRemoveWingEntity(WingEntity wingEntity)
        {
            // Gives back a wing slot only for a wing OnAddWingEntity would have counted: a visible
            // wing on a visible owner whose slot is neither 0 nor 0xFE or above.
            if (wingEntity == null || wingEntity.IsHide)
            {
                return;
            }

            if (wingEntity.AttachedEntity == null 
                || wingEntity.AttachedEntity.IsHided)
            {
                return;
            }

            if (wingEntity.AttachedEntity.GetSlot() == 0
                || wingEntity.AttachedEntity.GetSlot() >= 0xFE)
            {
                return;
            }

            mShowWingCount--;

            // Marking the wing hidden makes a repeated call return early, so the same wing is not
            // uncounted twice.
            wingEntity.IsHide = true;

            if (mShowWingCount < 0)
            {
                mShowWingCount = 0;
            }
        }

        public void OnAddWingEntity(WingEntity wingEntity)
        {
            if (wingEntity == null)
            {
                return;
            }

            // Decides whether a newly added wing shows. A wing whose owner is missing or hidden is
            // hidden and not counted.
            if(wingEntity.AttachedEntity == null 
                || wingEntity.AttachedEntity.IsHided)
            {
                wingEntity.IsHide = true;
                return;
            }

            // Owners with slot 0 or slot 0xFE and above always show their wing without taking a
            // slot, matching the exclusion in OnRemoveWingEntity.
            if(wingEntity.AttachedEntity.GetSlot() == 0 
                || wingEntity.AttachedEntity.GetSlot() >= 0xFE)
            {
                wingEntity.IsHide = false;
                return;
            }

            //如果硬件限制不显示翅膀
            if(!HardWareQuality.IsShowWing)
            {
                wingEntity.IsHide = true;
                return;
            }
            
            // Otherwise the wing shows only while the count is below the hardware wing cap, and
            // then it takes a slot.
            if(mShowWingCount >= mMaxShowWingCount)
            {
                wingEntity.IsHide = true;
                return;
            }

            wingEntity.IsHide = false;
            mShowWingCount++;
        }

        private void ShowWing( CharacterEntity entity)
        {
            // Asks an owner's wing to show during a reveal pass, under the same cap and hardware
            // switch as OnAddWingEntity and never for a player hugged with the user;
            // mShowWingCount is not changed here.
            if(entity == null)
            {
                return;
            }

            if(mShowWingCount >= mMaxShowWingCount)
            {
                return;
            }

            if(HoldManager.GetInstance().IsHugWithUser(entity.GetDatasetId()))
            {
                return;
            }

            if(!HardWareQuality.IsShowWing)
            {
                return;
            }

            WingEntity wingEntity = entity.GetWing();
            if(wingEntity == null)
            {
                return;
            }

            wingEntity.ShowWing();
        }
        /// <summary>
        /// 设置能看到的最大玩家数
        /// </summary>
        /// <param name="num"></param>
        public void SetMaxSeenPlayerNum(int num)
        {
            // On maps where effects are closed and the server setting allows changing the count, a
            // value above the hardware player limit is ignored, including the monster-cap update,
            // and the monster cap becomes the hardware ogre limit; on other maps the monster cap
            // is the current hardware ogre count.
            if (xyjClient.Setting != null && xyjClient.Setting.IsChangeCurPlayerCount &&
                FxOpConfigManager.GetInstance().IsCurMapCloseFx())
            {
                if (num > HardWareQuality.HardWarePlayerCountLimit)
                {
                    return;
                }
                mMaxSeenMonsterNum = HardWareQuality.HardWareOgreCountLimit;
            }
            else
            {
                mMaxSeenMonsterNum = HardWareQuality.HardWareCurOgreCount;
            }
            
            int oldMaxSeenPlayerAllowed = mMaxSeenPlayerAllowed;
            mMaxSeenPlayerAllowed = num;

            // Lowering the cap hides the surplus immediately; raising it reveals nobody until the
            // next update pass.
            OnMaxSeenPlayerNumChanged(oldMaxSeenPlayerAllowed, num);
        }
        /// <summary>
        /// 当最大显示个数变化时处理
        /// </summary>
        /// <param name="oldNum"></param>
        /// <param name="newNum"></param>
        protected void OnMaxSeenPlayerNumChanged(int oldNum, int newNum)
        {
            // Hides visible players from the highest array index down, stopping at index 0 or once
            // mShowPlayerNum - newNum have been hidden: with 25 shown and a new cap of 20, the
            // last 5 visible players are hidden.
            if (mShowPlayerNum > newNum)
            {
                int num = mShowPlayerNum - newNum;
                EntityCL[] allEntity = EntityManager.GetInstance().entityList;
                if (allEntity == null)
                {
                    return;
                }
                for (int i = allEntity.Length - 1; i >= 0; --i)
                {
                    if(i == 0)
                    {
                        break;
                    }
                    PlayerEntity entity = allEntity[i] as PlayerEntity;
                    if(entity == null)
                    {
                        continue;
                    }
                    if (entity.IsHided)
                    {
                        continue;
                    }
                    entity.OnHideObj();
                    mShowPlayerNum--;
                    if (mShowPlayerNum < 0)
                    {
                        mShowPlayerNum = 0;
                    }
                    num--;
                    if (num <= 0)
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 当允许最多显示怪物个数变化时处理
        /// </summary>
        /// <param name="oldNum"></param>
        /// <param name="newNum"></param>
        protected void OnMaxSeenMonsterNumChanged(int oldNum, int newNum)
        {
            // Trims monsters the same way, skipping non-monsters, hidden ones, those without an
            // NpcSheet, and bosses or harvestable ones, since those never hold a slot.
            if (mShowMonsterNum > newNum)
            {
                int num = mShowMonsterNum - newNum;
                EntityCL[] allEntity = EntityManager.GetInstance().entityList;
                if (allEntity == null)
                {
                    return;
                }
                for (int i = allEntity.Length - 1; i >= 0; --i)
                {
                    if(i == 0)
                    {
                        break;
                    }
                    NPCEntity entity = allEntity[i] as NPCEntity;
                    if(entity == null)
                    {
                        continue;
                    }
                    if (entity.GetNPCType() != NPCType.Monster)
                    {
                        continue;
                    }
                    if (entity.IsHided)
                    {
                        continue;
                    }
                    NpcSheet sheet = entity.GetEntitySheet() as NpcSheet;
                    if(sheet == null)
                    {
                        continue;
                    }
                    if (IgnoreHideNPCType(sheet))
                    {
                        continue;
                    }
                    entity.OnHideObj();
                    mShowMonsterNum--;
                    if (mShowMonsterNum < 0)
                    {
                        mShowMonsterNum = 0;
                    }
                    num--;
                    if (num <= 0)
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 加入新玩家实体
        /// </summary>
        /// <param name="newEntity"></param>
        public void OnAddPlayerEntity(PlayerEntity newEntity)
        {
            if (newEntity == null)
            {
                return;
            }
            // Players with slot 0 or 0xFE and statues are left out of the counter;
            // OnRemovePlayerEntity applies the same test so adds and removes stay balanced.
            if(newEntity.GetSlot() == 0 
                || newEntity.GetSlot() == 0xFE 
                || newEntity.IsStatue())
            {
                return;
            }
            // Always-shown players are made visible and counted at once, even when the cap is
            // already reached.
            if(newEntity.IsAwalysShow)//永远显示的
            {
                newEntity.IsHided = false;
                mShowPlayerNum++;
                return;
            }
            // Both branches hide the player; the next reveal pass decides from distance and the
            // cap.
            if (mShowPlayerNum < mMaxSeenPlayerAllowed)//未满
            {
                newEntity.IsHided = true;//先隐藏，不在此处显示，等更新时 根据条件显示
            }
            else
            {
                newEntity.IsHided = true;
            }
        }
        /// <summary>
        /// 删除玩家实体
        /// </summary>
        public void OnRemovePlayerEntity(PlayerEntity entity, bool isChangeScene)
        {
            if (entity == null)
            {
                return;
            }
            if (entity.GetSlot() == 0
                                || entity.GetSlot() == 0xFE
                                || entity.IsStatue())
            {
                return;
            }
            // Only a visible player held a counted slot, so the counter is lowered only in that
            // case, floored at zero.
            if(entity.IsHided)
            {
                return;
            }
            mShowPlayerNum--;
            if (mShowPlayerNum < 0)
            {
                mShowPlayerNum = 0;
            }
        }
        /// <summary>
        /// 加入新怪物实体
        /// </summary>
        /// <param name="entity"></param>
        public void OnAddMonsterEntity(NPCEntity entity)
        {
            if (entity == null)
            {
                return;
            }
            NpcSheet npcSheet = entity.GetEntitySheet() as NpcSheet;
            // A monster without an NpcSheet is left visible and never counted; every other monster
            // starts hidden until an update pass reveals it.
            if (npcSheet == null)
            {
                entity.IsHided = false;
                return;
            }

            if (mShowMonsterNum < mMaxSeenMonsterNum)//未满
            {
                entity.IsHided = true;//先隐藏，不在此处显示，等更新时 根据条件显示
            }
            else
            {
                entity.IsHided = true;
            }
        }
        /// <summary>
        /// 删除怪物实体
        /// </summary>
        /// <param name="entity"></param>
        public void OnRemoveMonsterEntity(NPCEntity entity, bool isChangeScene)
        {
            if (entity == null)
            {
                return;
            }
            NpcSheet npcSheet = entity.GetEntitySheet() as NpcSheet;
            if (npcSheet == null)
            {
                return;
            }
            // Bosses and harvestable monsters never hold a slot, so removing them leaves the
            // counter unchanged.
            if(IgnoreHideNPCType(npcSheet))
            {
                return;
            }
            if(entity.IsHided)
            {
                return;
            }
            mShowMonsterNum--;
        }
        /// <summary>
        /// 设置是否显示名称
        /// </summary>
        /// <param name="show"></param>
        public void SetShowName(bool show)
        {
            // Returns early when the value is unchanged, so the preference is written only on a
            // real change, stored as the bool's text form.
            if(mShowName == show)
            {
                return;
            }
            mShowName = show;
            SysSetPlayerPrefsManager.GetInstance().SetSysDispName("T3SS.PLAYERNAME", mShowName.ToString());
        }
        public void SetShowPetBubble(bool show)
        {
            if (mShowPetBubble == show)
            {
                return;
            }
            mShowPetBubble = show;
            SysSetPlayerPrefsManager.GetInstance().SetSysDispName("T3SS.PETBUBBLE", mShowPetBubble.ToString());
        }
        public bool IsShowName()
        {
            return mShowName;
        }
        public bool IsShowPetBubble()
        {
            return mShowPetBubble;
        }
        /// <summary>
        /// 此类型的NPC不隐藏
        /// </summary>
        /// <param name="npcSheet"></param>
        /// <returns></returns>

        bool IgnoreHideNPCType(NpcSheet npcSheet)
        {
            // A null sheet is treated as hideable.
            if(npcSheet == null)
            {
                return false;
            }
            if (npcSheet.mOfficeLvl == Common.TOfficeLvl.Boss || npcSheet.mHarvestable)
            {
                return true;
            }
            return false;
        }
        public int GetCurrentDisplayConfig()
        {
            return mMaxSeenPlayerAllowed;
        }

        //角色的显示设置菜单
        //滑动条最大值，读配置中当前机型支持的最大值
        public int GetDisplayerSettingPlayerMax()
            {return HardWareQuality.HardWareMaxPlayerCount; }
        //滑动条最小值，读配置
        public int GetDisplayerSettingPlayerMin() 
            {return HardWareQuality.HardWareMinPlayerCount; }
        /// <summary>
        /// Step size for the player-count setting, read from the hardware configuration.
        /// </summary>
        public int GetDisplayerChangeRate()
            {return HardWareQuality.VisibleEntityChangeRate; }

        //读服务器下发的可视人数，切屏调用
        public void RefreshDisplayerSet()
        {  
            // Does nothing unless a server setting exists and allows changing the count.
            if (xyjClient.Setting == null || xyjClient.Setting.IsChangeCurPlayerCount == false)
            {
                return;
            }
            // On maps with effects closed, each cap above its hardware limit is lowered, and the
            // surplus is hidden first using the new limit.
            if(FxOpConfigManager.GetInstance().IsCurMapCloseFx())
            {
                bool showChatInfo = false;
                int playerCountLimit = HardWareQuality.HardWarePlayerCountLimit;
                if(mMaxSeenPlayerAllowed > playerCountLimit)
                {
                    OnMaxSeenPlayerNumChanged(mMaxSeenPlayerAllowed, playerCountLimit);

                    mMaxSeenPlayerAllowed = playerCountLimit;
                    showChatInfo = true;
                }
    
                int petCountLimit = HardWareQuality.HardWarePetCountLimit;
                if (mMaxSeenPetAllowed > petCountLimit)
                {
                    OnMaxSeenPetNumChanged(mMaxSeenPetAllowed, petCountLimit);

                    mMaxSeenPetAllowed = petCountLimit;
                    showChatInfo = true;
                }
                // The message appears once if either the player cap or the pet cap was lowered;
                // lowering the monster cap shows no message.
                if (showChatInfo)
                {
                    Common.MessageCodeMgr.GetInstance().ShowMessage((-23201).ToString());
                }
                int ogreCountLimit = HardWareQuality.HardWareOgreCountLimit;
                if(mMaxSeenMonsterNum > ogreCountLimit)
                {
                    OnMaxSeenMonsterNumChanged(mMaxSeenMonsterNum, ogreCountLimit);
                    mMaxSeenMonsterNum = ogreCountLimit;
                }
            }
            else
            {
                // On other maps the caps are reset directly to the current hardware values,
                // without the surplus trimming done above.
                mMaxSeenPlayerAllowed = HardWareQuality.CurPlayerCount;
                mMaxSeenMonsterNum = HardWareQuality.HardWareCurOgreCount;
                mMaxSeenPetAllowed = HardWareQuality.CurPetCount;
            }
        }
        /// <summary>
        /// 设置最大能看到的宠物数
        /// </summary>
        /// <param name="num"></param>
        public void SetMaxSeenPetNum(int num)
        {
            // Uses the same gate as SetMaxSeenPlayerNum: on effect-closed maps with changeable
            // counts, a value above the hardware pet limit is ignored.
            if (xyjClient.Setting != null && xyjClient.Setting.IsChangeCurPlayerCount &&
                FxOpConfigManager.GetInstance().IsCurMapCloseFx())
            {
                if(num > HardWareQuality.HardWarePetCountLimit)
                {
                    return;
                }
            }
            
            int oldMaxSeenPetAllowed = mMaxSeenPetAllowed;
            mMaxSeenPetAllowed = num;
            OnMaxSeenPetNumChanged(oldMaxSeenPetAllowed, num);
        }
        /// <summary>
        /// 当最大宠物的数量变化时调用
        /// </summary>
        /// <param name="oldNum"></param>
        /// <param name="newNum"></param>
        protected void OnMaxSeenPetNumChanged(int oldNum, int newNum)
        {
            if(mShowPetNum > newNum)
            {
                int num = mShowPetNum - newNum;
                EntityCL[] allEntity = EntityManager.GetInstance().entityList;
                if (allEntity == null)
                {
                    return;
                }
                // Hides visible pets from the end of the array, skipping those with mPlayerSlot 0,
                // until the count fits the new cap.
                for (int i = allEntity.Length - 1; i >= 0; --i)
                {
                    if (i == 0)
                    {
                        break;
                    }
                    PetEntity entity = allEntity[i] as PetEntity;
                    if (entity == null)
                    {
                        continue;
                    }
                    if(entity.mPlayerSlot == 0)
                    {
                        continue;
                    }
                    if (entity.IsHided)
                    {
                        continue;
                    }
                    entity.OnHideObj();
                    mShowPetNum--;
                    if (mShowPetNum < 0)
                    {
                        mShowPetNum = 0;
                    }
                    num--;
                    if (num <= 0)
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 加入新宠物
        /// </summary>
        /// <param name="entity"></param>
        public void OnAddPetEntity(PetEntity entity)
        {
            // Pets with slot 0xFF and attached pets are not managed here; all others start hidden
            // in both branches.
            if (entity == null || entity.GetSlot() == 0xFF ||
                entity.IsPetAttach())
            {
                return;
            }
            if (mShowPetNum < mMaxSeenPetAllowed)//未满
            {
                entity.IsHided = true;//先隐藏，不在此处显示，等更新时 根据条件显示
            }
            else//已满
            {
                entity.IsHided = true;
            }
        }
        /// <summary>
        /// 删除宠物
        /// </summary>
        /// <param name="entity"></param>
        public void OnRemovePetEntity(PetEntity entity)
        {
            // Excludes the same pets as OnAddPetEntity, plus those with mPlayerSlot 0, which the
            // reveal pass never counts.
            if (entity == null || entity.mPlayerSlot == 0 || 
                entity.GetSlot() == 0xFF ||
                entity.IsPetAttach())
            {
                return;
            }
            if (entity.IsHided)
            {
                return;
            }
            mShowPetNum--;
            if (mShowPetNum < 0)
            {
                mShowPetNum = 0;
            }
        }
        /// <summary>
        /// 更新宠物
        /// </summary>
        /// <param name="entity"></param>
        public void OnUpdatePetEntity(PetEntity entity)
        {
            // Handles only unattached pets with mPlayerSlot 0: a hidden one is shown without being
            // counted, and a visible one lowers mShowPetNum, floored at zero.
            if (entity == null || entity.mPlayerSlot != 0
                || entity.IsPetAttach()
               )
            {
                return;
            }
            if (entity.IsHided)//显示
            {
                entity.OnShowObj();
            }
            else
            {
                mShowPetNum--;
                if (mShowPetNum < 0)
                {
                    mShowPetNum = 0;
                }
            }
        }

        public int GetCurrentDisplayPetConfig()
        {
            return mMaxSeenPetAllowed;
        }
        //宠物显示设置相关
        public int GetDisplayerSettingPetMax()      
            { return HardWareQuality.HardWareMaxPetCount; }
        public int GetDisplayerPetChangeRate()
            { return HardWareQuality.VisiblePetChangeRate;}
    }
}
