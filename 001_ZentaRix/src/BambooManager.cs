/*
 * Runs the client side of shared boat rides, where characters grouped under a leader's dataset ID
 * ride one boat mount entity that is created on demand. SynBambooDataByVPTree registers a
 * character in its group and tries to seat it through TryOnBoat and RideOneRider. Rider and boat
 * resources may still be loading, so TryUpMountWhenMountResReady and
 * TryUpMountWhenCharacterResReady repeat the attempt later. DownBambooByVPTree undoes the seating
 * and drops the group and its boat once nobody is left. The boating config supplies the map, start
 * and end points used by the start event, the position checks and the per-frame end check, and a
 * confirmation dialog answers ride invitations.
 */
using Common;
using ZentaRix;
using FenteDex;
using UnityEngine;
using System.Collections.Generic;
using T3MsgHandle;
using T3StringManager;
using Assets.Scripts.Logic.Utility;

public class BambooManager : Singleton<BambooManager>
{
    /// <summary>
    /// Boating config parsed by LoadConfig. It is null until a load succeeds and again after
    /// ClearData, and each getter below falls back when it is null.
    /// </summary>
    private PBConfigBoating pbConfigBoationg;
    /// <summary>
    /// Earliest Time.time at which Update may send another end request. It starts at 0, so the
    /// first check is not throttled.
    /// </summary>
    private float _sendTimeInterval = 0;
    /// <summary>
    /// Role ID from the last invitation notice, which AgreeBoat and CancleBoat use to address the
    /// reply. Clear resets it to 0.
    /// </summary>
    public uint roleId { get; set; }
    /// <summary>
    /// One rider's place in a group: its entity slot, its seat on the boat and the scale to restore
    /// on dismount.
    /// </summary>
    public class BambooMember
    {
        /// <summary>
        /// Seat index on the boat. SynBambooDataByVPTree treats 3 as the leader's seat, and
        /// RideOneRider looks up the attach bone by this value.
        /// </summary>
        public byte mBoatSlot;
        /// <summary>
        /// Entity slot passed to EntityManager.GetEntity. It stays 255 until SynBambooDataByVPTree
        /// assigns the character's slot.
        /// </summary>
        public byte mSlot = 255;
        /// <summary>
        /// RideOneRider captures this only on the first real seating, so re-seating while mounted
        /// does not overwrite it with the mounted scale. DownBambooByVPTree writes it back.
        /// </summary>
        public Vector3 mOriginalScale = Vector3.zero;
    }
    
    /// <summary>
    /// Per-group state, stored in mBambooEntityList under the leader's dataset ID: the leader, the
    /// other riders, the shared boat entity and which slots are actually attached.
    /// </summary>
    public class BambooData
    {
        public uint mLeaderDatasetID = 0;
        /// <summary>
        /// Boat entity shared by the whole group. TryOnBoat creates it lazily on the first seating
        /// attempt and DestroyBoat removes it.
        /// </summary>
        public MountEntity mBoat;
        public BambooMember mLeader;
        public List<BambooMember> mMembers;
        /// <summary>
        /// Slots that RideOneRider has really attached to the boat, as opposed to merely
        /// registered. The list is created by the first SetRealUpMountFlag call.
        /// </summary>
        private List<byte> mRealUpMountList;

        /// <summary>
        /// Dismounts the leader and every member, then removes the boat entity. Members are walked
        /// from the end because DownBambooByVPTree calls DelateBambooMember, which removes entries
        /// from mMembers. Passing false keeps the dismount from dropping the group out of the
        /// dictionary, which Clear may be enumerating at that moment. If a rider's entity is gone,
        /// DownBambooByVPTree returns early and that rider stays in the list.
        /// </summary>
        public void DestroyBoat()
        {
            CharacterEntity entity = null;
            if (mLeader != null)
            {
                entity = Singleton<EntityManager>.GetInstance().GetEntity(mLeader.mSlot) as CharacterEntity;
                Singleton<BambooManager>.GetInstance().DownBambooByVPTree(entity,false);
            }
            if (mMembers != null)
            {
                for (int i = mMembers.Count - 1; i >= 0; i--)
                {
                    BambooMember bambooMember = mMembers[i];
                    if (bambooMember == null)
                        continue;
                    entity = Singleton<EntityManager>.GetInstance().GetEntity(bambooMember.mSlot) as CharacterEntity;
                    Singleton<BambooManager>.GetInstance().DownBambooByVPTree(entity,false);
                }
            }
            if (mBoat != null)
            {
                Singleton<EntityManager>.GetInstance().RemoveObjEntity(mBoat.GetSlot());
                mBoat = null;
            }
        }

        /// <summary>
        /// Destroys the boat only when the group has no leader and no non-null member, so null
        /// entries left in mMembers count as empty. Returning true tells the caller it may drop the
        /// group from the dictionary.
        /// </summary>
        public bool TryDestroyBoat()
        {
            if (mLeader != null)
                return false;
            if (mMembers == null)
            {
                DestroyBoat();
                return true;
            }
            BambooMember bambooMember = null;
            for (int i = 0; i < mMembers.Count; i++)
            {
                bambooMember = mMembers[i];
                if (bambooMember != null)
                    return false;
                
            }
            DestroyBoat();
            return true;
        }

        public bool IsLeader(byte slot)
        {
            if (mLeader != null && mLeader.mSlot == slot)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks the leader first, then returns the first member with a matching slot. Returns
        /// null when the slot is not in the group.
        /// </summary>
        public BambooMember GetBambooMember(byte slot)
        {
            if (mLeader != null && mLeader.mSlot == slot)
            {
                return mLeader;
            }
            if (mMembers == null)
                return null;
            BambooMember bambooMember = null;
            for (int i = 0; i < mMembers.Count; i++)
            {
                bambooMember = mMembers[i];
                if (bambooMember != null && bambooMember.mSlot == slot)
                {
                    return bambooMember;
                }
            }

            return null;
        }
        /// <summary>
        /// Clears mLeader if the slot matches it, otherwise removes the first matching member. Does
        /// nothing when the slot is absent.
        /// </summary>
        public void DelateBambooMember(byte slot)
        {
            if (mLeader != null && mLeader.mSlot == slot)
            {
                mLeader = null;
                return;
            }
            if (mMembers == null)
                return;
            BambooMember bambooMember = null;
            for (int i = 0; i < mMembers.Count; i++)
            {
                bambooMember = mMembers[i];
                if (bambooMember != null && bambooMember.mSlot == slot)
                {
                    mMembers.RemoveAt(i);
                    return;
                }
            }
            return;
        }


        /// <summary>
        /// Adds or removes the slot without creating duplicates, so IsRealUpMountFlag reflects only
        /// the last call for that slot.
        /// </summary>
        public void SetRealUpMountFlag(byte slot, bool flag)
        {
            if (mRealUpMountList == null)
            {
                mRealUpMountList = new List<byte>();
            }
            bool contain = mRealUpMountList.Contains(slot);
            if (flag)
            {
                if (!contain)
                {
                    mRealUpMountList.Add(slot);
                }
            }
            else
            {
                if (contain)
                {
                    mRealUpMountList.Remove(slot);
                }
            }
        }

        public bool IsRealUpMountFlag(byte slot)
        {
            if (mRealUpMountList == null)
                return false;
            return mRealUpMountList.Contains(slot);
        }

        public List<byte> RealUpMountList
        {
            get { return mRealUpMountList; }
        }

}

    /// <summary>
    /// Groups keyed by leader dataset ID. A character finds its group through its mLeaderDatasetID,
    /// and IsBambooLeader tests the character's own dataset ID against these keys.
    /// </summary>
    private Dictionary<uint, BambooData> mBambooEntityList = new Dictionary<uint, BambooData>();

    public void Init()
    {
        // Registers the config load and clear callbacks. The start-event handler is removed before
        // it is added, so calling Init more than once leaves a single registration.
        FenteDex.Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(Common.EConfigID.eMultBoatConfig, "boating_config", LoadConfig, ClearData);
        FenteDex.Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEFuncStartBamBoo, StartBamboo);
        FenteDex.Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEFuncStartBamBoo, StartBamboo);
    }

    /// <summary>
    /// Dismounts every group's riders and removes their boats before emptying the dictionary and
    /// the stored role ID.
    /// </summary>
    public void Clear()
    {
        if (mBambooEntityList == null)
        {
            return;
        }
        foreach (var item in mBambooEntityList)
        {
            item.Value.DestroyBoat();
        }
        mBambooEntityList.Clear();
        roleId = 0;
    }

    /// <summary>
    /// Empty text leaves the previous config in place. A parse failure is only logged and also
    /// leaves the previous config.
    /// </summary>
    private void LoadConfig(string xmlText)
    {
        if (string.IsNullOrEmpty(xmlText))
        {
            return;
        }

        try
        {
            pbConfigBoationg = GenericXmlSerializer.ReadFromXmlString<PBConfigBoating>(xmlText);
        }
        catch (System.Exception e)
        {
            Debug.LogWarning(e.ToString());
        }
    }

    private void ClearData()
    {
        pbConfigBoationg = null;
    }

    public PBFishingConfig GetFishingConfig()
    {
        if (pbConfigBoationg != null)
        {
            return pbConfigBoationg.fishingConfig;
        }
        return null;
    }

    /// <summary>
    /// Stores the leader ID on the character first, so a 0 ID returns None without touching any
    /// group. A missing group is created, and seat 3 makes the character the leader while any other
    /// seat updates or appends a member entry. The result is TryOnBoat's code, which may report
    /// unready resources. Example: ID 1001, slot 5, seat 1 creates group 1001 with one member {slot
    /// 5, seat 1}.
    /// </summary>
    public EmLogicCode SynBambooDataByVPTree(byte boatSlot, CharacterEntity character, uint leaderDataSetID)
    {
        if (character == null ||  mBambooEntityList == null)
        {
            return EmLogicCode.NullPointer;
        }
        byte slot = character.GetSlot();
        character.mLeaderDatasetID = leaderDataSetID;
        if (leaderDataSetID == 0)
        {
            return EmLogicCode.None;
        }
        BambooData bambooData = null;
        if (mBambooEntityList.TryGetValue(leaderDataSetID, out bambooData))
        {
            // A key that maps to null is reported as an error rather than replaced.
            if (bambooData == null)
                return EmLogicCode.NullPointer;
        }
        else
        {
            bambooData = new BambooData();
            bambooData.mLeaderDatasetID = leaderDataSetID;
            mBambooEntityList.Add(leaderDataSetID, bambooData);
        }
        BambooMember bambooMember = null;
        // The leader's seat. A second leader call for the same group reuses the existing record
        // and overwrites its slot.
        if (boatSlot == 3)
        {
            if (bambooData.mLeader == null)
            {
                bambooData.mLeader = new BambooMember();
            }
            bambooMember = bambooData.mLeader;
            bambooMember.mSlot = slot;
            bambooMember.mBoatSlot = boatSlot;
        }
        else
        {
            if (bambooData.mMembers == null)
                bambooData.mMembers = new List<BambooMember>();
            bool find = false;
            // Stops at the first entry with this slot, so bambooMember ends up as the match.
            for (int i = 0; i < bambooData.mMembers.Count; i++)
            {
                bambooMember = bambooData.mMembers[i];
                if (bambooMember != null && bambooMember.mSlot == slot)
                {
                    bambooMember.mBoatSlot = boatSlot;
                    find = true;
                    break;
                }
            }
            if (find == false)
            {
                bambooMember = new BambooMember();
                bambooMember.mSlot = slot;
                bambooMember.mBoatSlot = boatSlot;
                bambooData.mMembers.Add(bambooMember);
            }
        }

        // Only the local user raises GEBamBooStatus with true. DownBambooByVPTree raises the same
        // event with false.
        if (character.IsUser())
        {
            ClientEvent gameevent = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEBamBooStatus);
            if (null != gameevent)
            {
                gameevent.SetID(GameEventID.GEBamBooStatus);
                gameevent.AddParameter(true);
            }
        }

        return TryOnBoat(bambooMember, bambooData);
    }

    /// <summary>
    /// Finds the group through the leader ID that TryOnBoat stored on the boat, then retries the
    /// leader and every member. TryOnBoat skips null records.
    /// </summary>
    public void TryUpMountWhenMountResReady(MountEntity mountEntity)
    {
        if (mountEntity == null || mBambooEntityList == null || mountEntity.mLeaderDatasetID == 0)
            return;
        BambooData bambooData = null;
        if (!mBambooEntityList.TryGetValue(mountEntity.mLeaderDatasetID, out bambooData))
            return;
        if (bambooData == null)
            return;
        TryOnBoat(bambooData.mLeader, bambooData);
        if (bambooData.mMembers == null)
            return;
        for (int i = 0; i < bambooData.mMembers.Count; i++)
        {
            TryOnBoat(bambooData.mMembers[i], bambooData);
        }

    }

    /// <summary>
    /// Retries the seat of this one character, but only if it is registered in its group.
    /// </summary>
    public void TryUpMountWhenCharacterResReady(CharacterEntity character)
    {
        if (mBambooEntityList == null || character == null || !character.IsBamBoo())
            return;
        BambooData bambooData = null;
        if (!mBambooEntityList.TryGetValue(character.mLeaderDatasetID, out bambooData))
            return;
        if (bambooData == null)
            return;
        BambooMember bambooMember = bambooData.GetBambooMember(character.GetSlot());
        if (bambooMember == null)
            return;
        TryOnBoat(bambooMember, bambooData);
        return;
    }

    /// <summary>
    /// Returns RiderResNotReady if the rider's entity is missing or still loading. On first use it
    /// creates the boat and tags it with the group ID, so TryUpMountWhenMountResReady can find the
    /// group. It returns MountResIsNotReady until the boat has loaded, and None when either
    /// argument is null.
    /// </summary>
    private EmLogicCode TryOnBoat(BambooMember bambooMember, BambooData bambooData)
    {
        if (bambooData == null || bambooMember == null)
        {
            return EmLogicCode.None;
        }
        CharacterEntity character = Singleton<EntityManager>.GetInstance().GetEntity(bambooMember.mSlot) as CharacterEntity;
        if (character == null || !character.IsCharacterResourceReady())
        {
            return EmLogicCode.RiderResNotReady;
        }
        if (bambooData.mBoat == null)
        {
            bambooData.mBoat = Singleton<EntityManager>.GetInstance().AddObjEntity("mount_101.mount") as MountEntity;
            if (bambooData.mBoat != null)
                bambooData.mBoat.mLeaderDatasetID = bambooData.mLeaderDatasetID;
        }

        if (!bambooData.mBoat.IsCharacterResourceReady())
        {
            return EmLogicCode.MountResIsNotReady;
        }

        EmLogicCode result = RideOneRider(bambooData, bambooMember);

        return result;
    }

    /// <summary>
    /// Attaches one rider to the boat at the bone configured for its seat and switches the rider
    /// into the riding state.
    /// </summary>
    private EmLogicCode RideOneRider(BambooData bambooData, BambooMember bambooMember)
    {
        if (bambooData == null || bambooMember == null)
        {
            return EmLogicCode.NullPointer;
        }
        MountEntity mount = bambooData.mBoat;
        CharacterEntity character = Singleton<EntityManager>.GetInstance().GetEntity(bambooMember.mSlot) as CharacterEntity;
        if (character == null || mount == null)
        {
            return EmLogicCode.NullPointer;
        }
        // The seat is matched as text against the pos info mode, so seat 3 looks for mode "3"
        // under the boat's sheet name. If there is no entry, ConfigDataIsNull is returned before
        // anything changes.
        MountInfoCfgManager.MountPosInfo mountPosInfo = Singleton<MountInfoCfgManager>.GetInstance().GetMountPosInfo(mount.GetEntitySheetName(), bambooMember.mBoatSlot);
        if (mountPosInfo == null)
        {
            return EmLogicCode.ConfigDataIsNull;
        }
        // The scale is saved only before the first real attach, so repeated calls while seated
        // keep the pre-ride scale.
        if(!bambooData.IsRealUpMountFlag(character.GetSlot()))
		{
   			bambooMember.mOriginalScale = character.GetInstance().InstanceObject.transform.localScale;
		}
        bambooData.SetRealUpMountFlag(character.GetSlot(), true);
        // When ShowMount returns true, the boat is turned to the rider's facing and moved to the
        // rider's position.
        bool flag = mount.ShowMount();
        character.CancelHugState();
        character.ClearMountResources();
        if (flag)
        {
            mount.DirAtOnce(character.GetWantDir());
            mount.SetPositionEx(character.GetPosition());
        }


        // Parents the rider under the mount bone, then zeroes its local position and rotation so
        // it sits exactly on the bone.
        EquipmentAttachUtil.AttachObjectTo(mount.GetInstance().InstanceObject, mountPosInfo.mount_bone, character.GetInstance().InstanceObject, character.GetInstance().InstanceObject.name, false);
        character.GetInstance().InstanceObject.transform.localPosition = Vector3.zero;
        character.GetInstance().InstanceObject.transform.localRotation = Quaternion.identity;
        character.ForceStopMove();
        character.SetRideMountExFlag(true);
        if (character.IsUser())
        {
            character.UserDoSomethingBeforeUpMount();
        }
        character.SetMountInfo(Singleton<MountInfoCfgManager>.GetInstance().GetMountInfo(mount.GetEntitySheetName()));
        character.PlayMountBaseAnim();
        // DownBambooByVPTree reverses this by pointing the position instance back at the
        // character's own instance.
        character.SetPosInstance(mount.GetInstance());
        return EmLogicCode.RideOK;
    }

    /// <summary>
    /// Dismounts with the default behaviour, which also destroys the boat and drops the group once
    /// it is empty.
    /// </summary>
    public EmLogicCode DownBambooByRemoveEntity(CharacterEntity character)
    {
        return DownBambooByVPTree(character);
    }

    /// <summary>
    /// Undoes RideOneRider for one character and removes it from its group. Returns NullPointer
    /// with no change if the character is not flagged as riding or is not in its group. When
    /// needDeleteFromDict is true and no leader or member remains, the boat is destroyed and the
    /// group removed.
    /// </summary>
    public EmLogicCode DownBambooByVPTree(CharacterEntity character,bool needDeleteFromDict = true)
    {
        if (character == null || !character.IsBamBoo())
        {
            return EmLogicCode.NullPointer;
        }
        BambooData bambooData = null;
        if (!mBambooEntityList.TryGetValue(character.mLeaderDatasetID, out bambooData))
        {
            return EmLogicCode.NullPointer;
        }
        if (bambooData == null)
            return EmLogicCode.NullPointer;
        BambooMember bambooMember = bambooData.GetBambooMember(character.GetSlot());
        if (bambooMember == null)
            return EmLogicCode.NullPointer;

        // The visual reset runs only when the character's object exists. The group bookkeeping
        // below runs either way.
        if (character != null && character.GetInstance() != null && character.GetInstance().InstanceObject != null)
        {
            Singleton<CharacterSpawnManager>.GetInstance().AddCharacterDataToRoot(character.GetInstance().InstanceObject);
            character.GetInstance().InstanceObject.transform.localScale = bambooMember.mOriginalScale;
            if (bambooData.mBoat != null && bambooData.mBoat.GetInstance() != null && bambooData.mBoat.GetInstance().InstanceObject != null)
            {
                // Puts the rider at the boat's local position, so it leaves the boat where the
                // boat stood.
                character.GetInstance().InstanceObject.transform.localPosition = bambooData.mBoat.GetInstance().InstanceObject.transform.localPosition;
            }
            character.SetRideMountExFlag(false);
            character.SetAnimation(TAnimStateStateId.Stand, WrapMode.Default, EAnimCrossFadeType.Default, false);
            character.SetPosInstance(character.GetInstance());

            if (character.IsUser())
            {
                character.UserDoSomethingAfterDownMount();
                ClientEvent gameevent = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEBamBooStatus);
                if (null != gameevent)
                {
                    gameevent.SetID(GameEventID.GEBamBooStatus);
                    gameevent.AddParameter(false);
                }
            }
            character.SetPosition(character.GetPosition());
            // Clears the group ID, so later lookups treat the character as outside any group.
            character.mLeaderDatasetID = 0;
            character.GetInstance().Rotate = character.GetWantRotation();
            character.DownMountEx();
            character.SetMountInfo(null);
            
        }
        // bambooData was fetched before the group ID was cleared, so it still points at the right
        // group.
        bambooData.DelateBambooMember(character.GetSlot());
        bambooData.SetRealUpMountFlag(character.GetSlot(), false);
        if (needDeleteFromDict)
        {
            bool remove = bambooData.TryDestroyBoat();
            if (remove)
            {
                // Uses the group's own ID, because the character's mLeaderDatasetID was reset to 0
                // above.
                mBambooEntityList.Remove(bambooData.mLeaderDatasetID);
            }
        }
        return EmLogicCode.RideOK;
    }

    /// <summary>
    /// Start-event handler that sends the AI to the configured start position on the boating map.
    /// </summary>
    void StartBamboo(ClientEvent eve)
    {
        Vector3 pos = GetStartPos();
        int mapId = GetBoatMapId();
        AIController.GetInstance().MoveToBamBoating((ushort)mapId, pos);
    }

    /// <summary>
    /// Returns 24 when the config or its multi-boat section is missing, or when the map ID is 0.
    /// </summary>
    public int GetBoatMapId()
    {
        if (pbConfigBoationg == null || pbConfigBoationg.multiconfig == null)
        {
            return 24;
        }
        if (pbConfigBoationg.multiconfig.mapid == 0)
        {
            return 24;
        }
        return pbConfigBoationg.multiconfig.mapid;
    }

    /// <summary>
    /// Cached start position, where Vector3.zero means it has not been computed yet.
    /// </summary>
    private Vector3 _StartVec = Vector3.zero;
    /// <summary>
    /// Converts the configured map-editor coordinates once and caches them. While the config is
    /// missing it returns Vector3.zero without caching, so a call after loading still computes the
    /// position.
    /// </summary>
    public Vector3 GetStartPos()
    {
        if(_StartVec!=Vector3.zero)
        {
             return _StartVec;
        }
        if (pbConfigBoationg == null || pbConfigBoationg.multiconfig == null || pbConfigBoationg.multiconfig.start_pos == null)
        {
            return _StartVec;
        }
        _StartVec = CharacterEntity.GetMapEditorPos2ClientPos(pbConfigBoationg.multiconfig.start_pos.x, pbConfigBoationg.multiconfig.start_pos.y);
        return _StartVec;
    }

    /// <summary>
    /// Cached end point, using the same zero-means-unset rule as _StartVec.
    /// </summary>
    private Vector3 _TargetVec = Vector3.zero;
    /// <summary>
    /// Uses the same lazy conversion and caching as GetStartPos, for the end point that Update
    /// checks.
    /// </summary>
    public Vector3 GetFinalPos()
    {
        if(_TargetVec != Vector3.zero)
        {
            return _TargetVec;
        }
        if (pbConfigBoationg == null || pbConfigBoationg.multiconfig == null || pbConfigBoationg.multiconfig.final_pos == null)
        {
            return _TargetVec;
        }
        _TargetVec = CharacterEntity.GetMapEditorPos2ClientPos(pbConfigBoationg.multiconfig.final_pos.x, pbConfigBoationg.multiconfig.final_pos.y);
        return _TargetVec;
    }

    public void BambooStatus(PBBoatingType OpType)
    {
        switch (OpType)
        {
            case PBBoatingType.enMultiBoating_Start:
                break;
            case PBBoatingType.enMultiBoating_StartOther:
                break;
        }
    }

    /// <summary>
    /// Keeps the boat following a rider. When the local user leads, only the boat moves. For
    /// another rider, nothing happens if the leader is in slot 0. Otherwise the boat moves to that
    /// rider, and a local user riding in the same group is snapped to the same position if
    /// canMoveByProtectTime allows it.
    /// </summary>
    public void MoveBoat(CharacterEntity character)
    {
        if (character == null || !character.IsBamBoo() || character.IsHided)
        {
            return;
        }
        BambooData bambooData = null;
        if (!mBambooEntityList.TryGetValue(character.mLeaderDatasetID, out bambooData))
        {
            return;
        }
        if (bambooData == null || bambooData.mBoat == null)
        {
            return;
        }
        if (character.IsUser() && bambooData.IsLeader(character.GetSlot()))
        {
            bambooData.mBoat.SetPositionEx(character.GetPosition());
            return;
        }
        if (bambooData.IsLeader(0))
        {
            return;
        }

        bambooData.mBoat.SetPositionEx(character.GetPosition());
        UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if(user != null && user.mLeaderDatasetID == bambooData.mLeaderDatasetID && user.canMoveByProtectTime())
        {
            Vector3 realPos = character.GetPosition();
            // Moving 1 unit or more away from the collect position cancels the user's collection
            // before the user is moved.
            if (user.IsCollectMode() && BattleModule.BattleAsset.GetDistanceProx(realPos, Singleton<UserAIManager>.GetInstance().collectPos) >= 1f)
            {
                    Singleton<QuestMgrEx>.GetInstance().InitiativeCancelCollection();
            }
            user.SetPosition(realPos);

            Singleton<CDialogBtnShowController>.GetInstance().FlushStatus(false);
        }
    }

    /// <summary>
    /// True when the character's own dataset ID is a group key, meaning it leads a group known on
    /// this client.
    /// </summary>
    public bool IsBambooLeader(CharacterEntity character)
    {
        if (character == null || !character.IsBamBoo())
            return false;
        if (mBambooEntityList.ContainsKey(character.GetDatasetId()))
        {
            return true;
        }
        return false;
    }

    
    /// <summary>
    /// True when the character's group ID differs from its own dataset ID, meaning it rides in
    /// another character's group.
    /// </summary>
    public bool IsBambooMember(CharacterEntity character)
    {
        if (character == null || !character.IsBamBoo())
            return false;
        if (character.mLeaderDatasetID!=character.GetDatasetId())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Stores the role ID before showing the confirmation, so the agree and cancel callbacks reply
    /// to this invitation. The leader's name fills the localized message.
    /// </summary>
    public void NoticeOtherStartBoat(PBMsgMultiBoatingStatusNotice response)
    {
        if (response == null)
            return;
        roleId = response.role_id;
        string message = StringManagerParser.instance().GetStaticStringVal("StartMuilBoat");
        message = string.Format(message, response.leader_name);
        Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(message, AgreeBoat, CancleBoat, TConsumeFunction.None);
    }

    private void AgreeBoat()
    {
        MsgDungeon.SendMultiBoatingReplyRequest(roleId, PBBoatingReply.enBoating_Agree);
    }

    private void CancleBoat()
    {
        MsgDungeon.SendMultiBoatingReplyRequest(roleId, PBBoatingReply.enBoating_Reject);
    }

    /// <summary>
    /// Non-leaders always pass. For a leader, a position is valid only if a downward ray hits an
    /// object on FlyObjectLayer. Without supplied hits, the ray starts 40 units above pos and
    /// reaches 2000 units; pos is a struct copy, so the caller's value is unchanged.
    /// </summary>
    public bool CheckPosValidByBambooCase(Vector3 pos, RaycastHit[] hits = null)
    {
        UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (!IsBambooLeader(user))
        {
            return true;
        }
        if (hits == null)
        {
            pos.y += 40;
            Vector3 dir = new Vector3(0, -1, 0);
            hits = Physics.RaycastAll(new Ray() { direction = dir, origin = pos }, 2000.0f);
        }
        if (hits == null || hits.Length == 0)
        {
            return false;
        }
        int layer;
        for (int i = 0; i < hits.Length; ++i)
        {
            layer = hits[i].collider.gameObject.layer;
            if (layer == UserController.FlyObjectLayer)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// True only on the boating map, for a user who is riding or flying and is above an object on
    /// FlyObjectLayer. The default ray starts at the user's position and reaches 2000 units down,
    /// and no hits means false.
    /// </summary>
    public bool CheckPosValidByWaterCase(RaycastHit[] hits = null)
    {
        if (Singleton<GameClient>.GetInstance().MapID != GetBoatMapId())
        {
            return false;
        }
        UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (user == null || (!user.IsBamBoo() && !SimpleWorld.Flying))
        {
            return false;
        }
        if (hits == null)
        {
            Vector3 dir = new Vector3(0, -1, 0);
            hits = Physics.RaycastAll(new Ray() { direction = dir, origin = user.GetPosition() }, 2000.0f);
        }
        if (hits == null || hits.Length == 0)
        {
            return false;
        }
        int layer;
        for (int i = 0; i < hits.Length; ++i)
        {
            layer = hits[i].collider.gameObject.layer;
            if (layer == UserController.FlyObjectLayer)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Per-frame check for the leader only. Within Setting.BamRange of the end point it sends the
    /// end request, at most once every 0.5 seconds while still in range.
    /// </summary>
    public void Update()
    {
        UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (user == null)
            return;
        if (xyjClient.Setting == null || Time.time < _sendTimeInterval)
            return;
        if (!IsBambooLeader(user))
            return;
        float dis = BattleModule.BattleAsset.GetDistanceProx(user.GetPosition(), GetFinalPos());
        if (xyjClient.Setting.BamRange > dis)
        {
            MsgDungeon.SendMultiBoatingEndRequest();
            _sendTimeInterval = Time.time + 0.5f;
        }
    }

}
