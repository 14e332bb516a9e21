using UnityEngine;

using FenteDex;

/// <summary>
/// A player's battle pet in the scene. mPlayerSlot is the slot of its master (255: none).
/// </summary>
public class PetEntity : NPCEntity
{
    public byte mPlayerSlot = EntityCL.INVALID_SLOT;

    public override void Reset()
    {
        base.Reset();
        mPlayerSlot = EntityCL.INVALID_SLOT;
    }

    public override EntityType GetEntityType()
    {
        return EntityType.Pet;
    }

    public override NPCType GetNPCType()
    {
        return NPCType.Pet;
    }

    /// <summary>
    /// The pet has died: whoever rides it gets off and waits to sit again.
    /// </summary>
    public void DownMount()
    {
        RemoveAllRealRiders();
        MountRideManager.GetInstance().TryDeleteMount(GetSlot());
    }

    /// <summary>
    /// The pet lives again: its riders sit on it again.
    /// </summary>
    public void CheckUpMount()
    {
        MountRideManager.GetInstance().TryMountRide(GetSlot());
    }

    /// <summary>
    /// The character in the master's slot; null without one.
    /// </summary>
    public CharacterEntity GetMaster()
    {
        if (mPlayerSlot == EntityCL.INVALID_SLOT)
        {
            return null;
        }
        return Singleton<EntityManager>.GetInstance().GetEntity(mPlayerSlot) as CharacterEntity;
    }
}
