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
    /// The user's pet (moved by the client's pet AI) walks to the position; the path finder type
    /// says which planner found the point (the AI plans the path, the pet walks point by point).
    /// </summary>
    public void MoveToPosition(Vector3 pos, uint pathFinderType)
    {
        AddStage(0u, pos, Common.ClientTime.GetInstance().SynServerTick, 0, Common.EmMoveType.Normal, false, false);
    }

    /// <summary>
    /// A monster fighting around the user: the pet takes it into its hate list with the default
    /// hate of such monsters.
    /// </summary>
    public void SetRoundMosterHateValue(uint datasetID)
    {
        SetHateValue(datasetID, xyjClient.Setting.DefaultRoundHateValue);
    }

    /// <summary>
    /// The pet's shadow goes under it again (after the pet was put somewhere at once).
    /// </summary>
    public void UpdateNewShadow()
    {
        if (mShadowComponent != null)
        {
            mShadowComponent.OnUpdate();
        }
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
