/*
 * Tracks which entities ride which mount, by entity slot, while mount and rider models may still
 * be loading. Each CMountRideUnit keeps riders waiting to be seated and riders already seated.
 * TryRideStep1 moves riders from the first list to the second once the mount's NPCEntity exists
 * and its resources are ready. MountRideManager maps mount slots to units, creates units as rider
 * info is registered and removes riders on dismount. It also holds the unit carrying rider slot 0,
 * which answers whether another slot is that rider's mount or shares it.
 */
using System;
using System.Collections.Generic;
using Common;
using FenteDex;

public class CMountRideUnit
{
    /// <summary>
    /// 255 marks a unit whose mount slot has not been set.
    /// </summary>
    private byte mMountSlot = 255;
    /// <summary>
    /// 将要骑上的乘客
    /// 服务器不知道这些乘客在不在坐骑上，需要客户端自己等模型下了
    /// 之后尝试收命令去骑
    /// </summary>
    private List<byte> mWillRealRideEntitySlotList = new List<byte>();
    /// <summary>
    /// Slots of riders seated through AddRealRider. A slot is never in both lists, because
    /// registering refuses seated slots and seating moves a slot out of the pending list.
    /// </summary>
    private List<byte> mRealRideEntityList = new List<byte>();

    public CMountRideUnit()
    {

    }
    public byte GetMountSlot()
    {
        return mMountSlot;
    }
    public void RegisterMountSlot(byte slot)
    {
        mMountSlot = slot;
        // Setting the slot immediately attempts to seat any pending riders.
        TryRideStep1();
    }
    /// <summary>
    /// 记录准备真正的骑乘
    /// </summary>
    public EmLogicCode RegisterRealRideEntitySlot(byte slot)
    {
        // An already seated slot is refused. A pending slot is not added twice, but it still
        // triggers another seating attempt.
        if(mRealRideEntityList.Contains(slot))
        {
            return EmLogicCode.HasExistMountRideUnit;
        }
        if(!mWillRealRideEntitySlotList.Contains(slot))
        {
            mWillRealRideEntitySlotList.Add(slot);
        }
        return TryRideStep1();
    }
    public void Clear()
    {
        mRealRideEntityList.Clear();
        mWillRealRideEntitySlotList.Clear();
        mMountSlot = 255;
    }
    public bool IfHasRiderNeedRide( byte riderSlot)
    {
        if (mWillRealRideEntitySlotList.Contains(riderSlot))
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public EmLogicCode TryRideStep1()
    {
        // Returns MountResNotReady when the mount slot holds no NPCEntity.
        NPCEntity mountEntity = EntityManager.GetInstance().GetEntity(mMountSlot) as NPCEntity;
        if(mountEntity == null)
        {
            return EmLogicCode.MountResNotReady;
        }
        // Every pending rider is registered as a logic rider on each attempt, even before the
        // mount's resources are ready.
        for(int i=0; i<mWillRealRideEntitySlotList.Count; i++)
        {
            mountEntity.AddLogicRider(mWillRealRideEntitySlotList[i]);
        }
        if(!mountEntity.IsCharacterResourceReady())
        {
            return EmLogicCode.MountResNotReady;
        }
        EmLogicCode returnCode = EmLogicCode.NoRiderRideMount;
        EmLogicCode tempLogicCode = EmLogicCode.None;
        // Riders seated successfully move to the seated list, and the index steps back after
        // RemoveAt so the next entry is not skipped. The result is HasRiderRideMount if at least
        // one rider was seated in this call, otherwise NoRiderRideMount.
        for(int i = 0; i < mWillRealRideEntitySlotList.Count; i++)
        {
            tempLogicCode = RideOneRider(mountEntity,mWillRealRideEntitySlotList[i]);
            if(tempLogicCode == EmLogicCode.RideOK)
            {
                mRealRideEntityList.Add(mWillRealRideEntitySlotList[i]);
                mWillRealRideEntitySlotList.RemoveAt(i);
                --i;
                returnCode = EmLogicCode.HasRiderRideMount;
            }
        }

        TryRideStep2();
        return returnCode;
    }
    public EmLogicCode RideOneRider(NPCEntity mountEntity,byte slot)
    {
        if(mountEntity == null)
        {
            return EmLogicCode.NullPointer;
        }
        // The lookup yields null when the slot holds no CharacterEntity, and that value is passed
        // to AddRealRider as is, which decides the result code.
        CharacterEntity riderEntity = EntityManager.GetInstance().GetEntity(slot) as CharacterEntity;
        EmLogicCode code = mountEntity.AddRealRider(riderEntity);
        return code;
    }
    public EmLogicCode TryOneRiderAgain(byte riderSlot)
    {
        // Only riders already seated are reapplied; any other slot gives NotExistRider.
        if (!mRealRideEntityList.Contains(riderSlot))
        {
            return EmLogicCode.NotExistRider;
        }
        // 已经骑上去了
        NPCEntity mountEntity = EntityManager.GetInstance().GetEntity(mMountSlot) as NPCEntity;
        if (mountEntity == null || !mountEntity.IsCharacterResourceReady())
        {
            return EmLogicCode.MountResNotReady;
        }
        return RideOneRider(mountEntity, riderSlot);
    }
    public EmLogicCode TryAllRidersAgain()
    {
        if (mRealRideEntityList.Count == 0)
        {
            return EmLogicCode.NotExistRider;
        }
        // 已经骑上去了
        NPCEntity mountEntity = EntityManager.GetInstance().GetEntity(mMountSlot) as NPCEntity;
        if (mountEntity == null || !mountEntity.IsCharacterResourceReady())
        {
            return EmLogicCode.MountResNotReady;
        }
        EmLogicCode returnCode = EmLogicCode.NoRiderRideMount;
        EmLogicCode tempLogicCode = EmLogicCode.None;
        // Every seated rider is reapplied, and the result is HasRiderRideMount if any of them
        // reports RideOK.
        for (int i = 0; i < mRealRideEntityList.Count; i++)
        {
            tempLogicCode = RideOneRider(mountEntity, mRealRideEntityList[i]);
            if (tempLogicCode == EmLogicCode.RideOK)
            {
                returnCode = EmLogicCode.HasRiderRideMount;
            }
        }
        return returnCode;
    }
    public void TryRideStep2()
    {
        if (mWillRealRideEntitySlotList.Count > 0 || mRealRideEntityList.Count == 0)
        {
            return;
        }
    }
    public bool TryRemoveOneRider(byte riderSlot)
    {
        bool ret = false;
        // Removes the slot from whichever list holds it, returning true if it was in either.
        if (mRealRideEntityList.Contains(riderSlot))
        {
            mRealRideEntityList.Remove(riderSlot);
            ret = true;
        }
        if (mWillRealRideEntitySlotList.Contains(riderSlot))
        {
            mWillRealRideEntitySlotList.Remove(riderSlot);
            ret = true;
        }
        return ret;
    }

    // 坐骑丢失后，把所有真正乘客挪到想骑乘等待队列，以期待下次坐骑来时再搭上
    public void RevertRidersInfo()
    {
        mWillRealRideEntitySlotList.AddRange(mRealRideEntityList);
        mRealRideEntityList.Clear();
    }
    public int GetRidersCount()
    {
        // Counts pending and seated riders together.
        return mWillRealRideEntitySlotList.Count + mRealRideEntityList.Count;
    }
    public bool IfHasRiderBySlot(byte riderSlot)
    {
        if (mRealRideEntityList.Contains(riderSlot))
        {
            return true;
        }
        if (mWillRealRideEntitySlotList.Contains(riderSlot))
        {
            return true;
        }
        return false;
    }
}
public class MountRideManager : Singleton<MountRideManager>
{
    /// <summary>
    /// Units keyed by mount slot. A unit can outlive its mount entity and keep its riders as
    /// pending.
    /// </summary>
    private Dictionary<byte, CMountRideUnit> mMountDict = new Dictionary<byte, CMountRideUnit>();
    public MountRideManager()
    {
       
    }
    /// <summary>
    /// The unit holding rider slot 0, or null when that rider is on no known mount.
    /// </summary>
    private CMountRideUnit mUserMountRideUnit;
    
    /// <summary>
    /// 该方法仅仅注册信息，具体跑不跑客户端自己看着办
    /// </summary>
    public EmLogicCode RegisterRealRiderInfo(byte oldMountSlot, byte newMountSlot,byte riderSlot)
    {
        CMountRideUnit mountUnit = null;
        // A new mount slot of 255 means a dismount from oldMountSlot; an unknown old mount returns
        // None, as there is nothing to undo.
        if (newMountSlot == 255)
        {
            // 把自己删掉，那么不用继续骑了
            if (!mMountDict.ContainsKey(oldMountSlot))
            {
                return EmLogicCode.None;
            }
            mountUnit = mMountDict[oldMountSlot];
            if (mountUnit == null)
            {
                return EmLogicCode.NoMountRideUnit;
            }
            if (riderSlot == 0)
            {
                mUserMountRideUnit = null;
            }
            // The rider is detached from the mount entity if that entity still exists, then
            // removed from the unit. The unit itself is dropped only when it has no riders left
            // and the mount entity is gone.
            NPCEntity entity = EntityManager.GetInstance().GetEntity(oldMountSlot) as NPCEntity;
            if (entity != null)
            {
                entity.RemoveOneRider(riderSlot, true);
                entity.RemoveLogicRider(riderSlot);
            }
            mountUnit.TryRemoveOneRider(riderSlot);
            if (mountUnit.GetRidersCount() == 0 && entity==null)
            {
                TryRemoveMount(oldMountSlot);
            }
            return EmLogicCode.HasRiderDownMount;
        }
        // Otherwise the unit for the new mount is reused or created, and creation sets its slot,
        // which runs a seating attempt before any rider is queued. For example, (oldMountSlot 5,
        // newMountSlot 7, riderSlot 0) finds or creates unit 7, makes it the user unit and queues
        // slot 0 there, leaving unit 5 untouched.
        if (mMountDict.ContainsKey(newMountSlot))
        {
            mountUnit = mMountDict[newMountSlot];
        }
        else
        {
            mountUnit = new CMountRideUnit();
            mountUnit.RegisterMountSlot(newMountSlot);
            mMountDict.Add(newMountSlot, mountUnit);
        }
        if (mountUnit == null)
        {
            return EmLogicCode.NoMountRideUnit;
        }
        if (riderSlot == 0)
        {
            mUserMountRideUnit = mountUnit;
        }
        // The return code comes from the unit's seating attempt, such as MountResNotReady while
        // the mount model is not ready.
        return mountUnit.RegisterRealRideEntitySlot(riderSlot);
    }
    private bool TryRemoveMount(byte mountSlot)
    {
        if (mMountDict.ContainsKey(mountSlot))
        {
            // Clears the user unit reference first if it points at this mount.
            TryRemoveUserMountUnitData(mountSlot);
            mMountDict.Remove(mountSlot);
            return true;
        }
        else
        {
            return false;
        }
    }
    public bool TryDeleteMount(byte mountSlot)
    {
        if (mMountDict.ContainsKey(mountSlot))
        {
            if (mMountDict[mountSlot] == null)
            {
                TryRemoveUserMountUnitData(mountSlot);
                mMountDict.Remove(mountSlot);
                return true;
            }
            // When a mount is lost, its seated riders go back to pending so they can be seated on
            // a later TryMountRide. The unit is kept unless it has no riders, and the method
            // returns true whenever the slot was known.
            mMountDict[mountSlot].RevertRidersInfo();
            if (mMountDict[mountSlot].GetRidersCount() == 0)
            {
                TryRemoveUserMountUnitData(mountSlot);
                mMountDict.Remove(mountSlot);
            }
            return true;
        }
        else
        {
            return false;
        }
    }

    public EmLogicCode TryMountRide(byte mountSlot, byte riderSlot)
    {
        // 255 is refused as either slot.
        if (mountSlot == 255 || riderSlot == 255)
        {
            return EmLogicCode.UnValidSlot;
        }
        if (!mMountDict.ContainsKey(mountSlot))
        {
            return EmLogicCode.NotExistMount;
        }
        CMountRideUnit mountUnit = mMountDict[mountSlot];
        if (mountUnit == null)
        {
            return EmLogicCode.NoMountRideUnit;
        }
        // A rider that is not pending is retried only if it is already seated. A pending rider
        // triggers a full seating attempt for all pending riders of this mount.
        if(!mountUnit.IfHasRiderNeedRide(riderSlot))
        {
            return mountUnit.TryOneRiderAgain(riderSlot);
        }
        return mountUnit.TryRideStep1();
    }
    public EmLogicCode TryMountRide(byte mountSlot)
    {
        if (mountSlot == 255)
        {
            return EmLogicCode.UnValidSlot;
        }
        if (!mMountDict.ContainsKey(mountSlot))
        {
            return EmLogicCode.NotExistMount;
        }
        CMountRideUnit mountUnit = mMountDict[mountSlot];
        if (mountUnit == null)
        {
            return EmLogicCode.NoMountRideUnit;
        }
        // Seated riders are reapplied first, but the returned code comes only from the attempt to
        // seat pending riders.
        mountUnit.TryAllRidersAgain();
        return mountUnit.TryRideStep1();
    }
    public bool IsUserMountEx(byte slot)
    {
        if (mUserMountRideUnit == null)
        {
            return false;
        }
        if (mUserMountRideUnit.GetMountSlot() == slot)
        {
            return true;
        }
        return false;
    }
    public bool IsRideSameMountWithUser(byte slot)
    {
        if(mUserMountRideUnit == null)
        {
            return false;
        }
        // True for any slot that is pending or seated on the user unit, including slot 0 itself.
        if(mUserMountRideUnit.IfHasRiderBySlot(slot))
        {
            return true;
        }
        return false;
    }
    //删除自己所在的坐骑信息
    private bool TryRemoveUserMountUnitData(byte mountSlot)
    {
        // Returns true when there is no user unit or when it matched and was cleared, and false
        // when the user unit belongs to another mount.
        if (mUserMountRideUnit == null)
        {
            return true;
        }
        if (mUserMountRideUnit.GetMountSlot() == mountSlot)
        {
            mUserMountRideUnit = null;
            return true;
        }
        return false;
    }
}
