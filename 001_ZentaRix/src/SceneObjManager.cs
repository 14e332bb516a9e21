/*
 * A singleton that ties Unity GameObjects to the entities they show and recycles entity objects
 * through one pool per entity type. The constructor calls Initialize, which creates the
 * GameObject-to-entity table and sets up each pool. CreateEntity rents from the pool that matches
 * the requested type. DestroyEntity returns an entity to the pool chosen by the entity's own
 * GetEntityType, keyed by its hash code. RestCached resets pools, and a separate cache keeps one
 * GameObject per NPC sheet id.
 */
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using T3Sheets;

public class SceneObjManager : Singleton<SceneObjManager>
{
	/// <summary>
	/// Keyed by GameObject.GetInstanceID, so each scene object maps to at most one entity.
	/// </summary>
	private Dictionary<int, FenteDex.EntityCL> Object2EntityHashTable;

	private ObjectPool mUserPool = new ObjectPool();

	private ObjectPool mPlayerPool = new ObjectPool();

	private ObjectPool mNpcPool = new ObjectPool();

	private ObjectPool mItemPool = new ObjectPool();

	private ObjectPool mSimpleNpcPool = new ObjectPool();

	private ObjectPool mPetPool = new ObjectPool();

	private ObjectPool mMountPool = new ObjectPool();

	private ObjectPool mFXPool = new ObjectPool();

	private ObjectPool mStatuePool = new ObjectPool();

	private ObjectPool mPetAttachPool = new ObjectPool();

	private ObjectPool mMagicPetPool = new ObjectPool();

	/// <summary>
	/// Entries are only added by this class, never replaced or removed, so the first object cached
	/// for a sheet id stays for the singleton's lifetime.
	/// </summary>
	private Dictionary<uint, GameObject> mNpcGameobjectCache = new Dictionary<uint, GameObject>();

	public SceneObjManager()
	{
		this.Initialize();
	}

	/// <summary>
	/// The finalizer only drops the reference to the table; pools and the NPC cache are left as
	/// they are.
	/// </summary>
	~SceneObjManager()
	{
		this.Object2EntityHashTable = null;
	}

	public void Initialize()
	{
		// Replaces the table, so calling Initialize again discards every existing link.
		this.Object2EntityHashTable = new Dictionary<int, FenteDex.EntityCL>();
		this.mUserPool.Initialize(typeof(UserEntity), null, 1, 1);
		this.mPlayerPool.Initialize(typeof(PlayerEntity), null, 4, 200);
		this.mNpcPool.Initialize(typeof(NPCEntity), null, 4, 100);
		this.mItemPool.Initialize(typeof(ItemEntity), null, 4, 200);
		this.mSimpleNpcPool.Initialize(typeof(SimpleEntity), null, 1, 100);
		this.mPetPool.Initialize(typeof(PetEntity), null, 4, 200);
		this.mMountPool.Initialize(typeof(MountEntity), null, 1, 100);
		this.mFXPool.Initialize(typeof(FXEntity), null, 1, 32);
		this.mStatuePool.Initialize(typeof(StatueEntity), null, 1, 10);
		this.mPetAttachPool.Initialize(typeof(PetAttachEntity), null, 4, 20);
		this.mMagicPetPool.Initialize(typeof(MagicPetEntity), null, 4, 20);
	}

	public void Link(UnityEngine.GameObject go, FenteDex.EntityCL entity)
	{
		// A second Link for the same object is ignored and the first entity stays; call DeLink
		// first to rebind.
		if (!this.Object2EntityHashTable.ContainsKey(go.GetInstanceID()))
		{
			this.Object2EntityHashTable.Add(go.GetInstanceID(), entity);
		}
	}

	public void DeLink(UnityEngine.GameObject go)
	{
		// Removing an object that was never linked returns false and does not throw.
		this.Object2EntityHashTable.Remove(go.GetInstanceID());
	}

	public FenteDex.EntityCL GetEntityByGameObject(UnityEngine.GameObject go)
	{
		FenteDex.EntityCL result;
		// TryGetValue leaves result null for an unlinked object, so callers get null rather than
		// an exception.
		this.Object2EntityHashTable.TryGetValue(go.GetInstanceID(), out result);
		return result;
	}

	public int Count()
	{
		return this.Object2EntityHashTable.Count;
	}

	public void Clear()
	{
		this.Object2EntityHashTable.Clear();
	}

	/// <summary>
	/// Types without a case return null, so callers must check the result before use.
	/// </summary>
	public FenteDex.EntityCL CreateEntity(FenteDex.EntityType entityType)
	{
		switch (entityType)
		{
		case FenteDex.EntityType.User:
			return this.mUserPool.RentObject() as FenteDex.EntityCL;
		case FenteDex.EntityType.NPC:
			return this.mNpcPool.RentObject() as FenteDex.EntityCL;
		case FenteDex.EntityType.Player:
			return this.mPlayerPool.RentObject() as FenteDex.EntityCL;
		case FenteDex.EntityType.Item:
			return this.mItemPool.RentObject() as FenteDex.EntityCL;
		case FenteDex.EntityType.SimpleNpc:
			return this.mSimpleNpcPool.RentObject() as FenteDex.EntityCL;
		case FenteDex.EntityType.Pet:
			return this.mPetPool.RentObject() as FenteDex.EntityCL;
		case FenteDex.EntityType.Mount:
			return this.mMountPool.RentObject() as FenteDex.EntityCL;
		case FenteDex.EntityType.FX:
			return this.mFXPool.RentObject() as FenteDex.EntityCL;
		case FenteDex.EntityType.Statue:
			return this.mStatuePool.RentObject() as FenteDex.EntityCL;
		case FenteDex.EntityType.PetAttach:
			return this.mPetAttachPool.RentObject() as FenteDex.EntityCL;
		case FenteDex.EntityType.MagicPet:
			return this.mMagicPetPool.RentObject() as FenteDex.EntityCL;
		default:
			return null;
		}
	}

	public void DestroyEntity(FenteDex.EntityCL entity)
	{
		// The pool is picked by the entity's own GetEntityType override (SimpleEntity reports
		// SimpleNpc), and a type with no case returns nothing to any pool.
		switch (entity.GetEntityType())
		{
		case FenteDex.EntityType.User:
			this.mUserPool.GiveBackObject(entity.GetHashCode());
			break;
		case FenteDex.EntityType.NPC:
			this.mNpcPool.GiveBackObject(entity.GetHashCode());
			break;
		case FenteDex.EntityType.Player:
			this.mPlayerPool.GiveBackObject(entity.GetHashCode());
			break;
		case FenteDex.EntityType.Item:
			this.mItemPool.GiveBackObject(entity.GetHashCode());
			break;
		case FenteDex.EntityType.SimpleNpc:
			this.mSimpleNpcPool.GiveBackObject(entity.GetHashCode());
			break;
		case FenteDex.EntityType.Pet:
			this.mPetPool.GiveBackObject(entity.GetHashCode());
			break;
		case FenteDex.EntityType.Mount:
			this.mMountPool.GiveBackObject(entity.GetHashCode());
			break;
		case FenteDex.EntityType.FX:
			this.mFXPool.GiveBackObject(entity.GetHashCode());
			break;
		case FenteDex.EntityType.Statue:
			this.mStatuePool.GiveBackObject(entity.GetHashCode());
			break;
		case FenteDex.EntityType.PetAttach:
			this.mPetAttachPool.GiveBackObject(entity.GetHashCode());
			break;
		case FenteDex.EntityType.MagicPet:
			this.mMagicPetPool.GiveBackObject(entity.GetHashCode());
			break;
		}
	}

	/// <summary>
	/// Resets nine pools; mUserPool and mMountPool are left untouched.
	/// </summary>
	public void RestCached()
	{
		this.mItemPool.RestPool();
		this.mNpcPool.RestPool();
		this.mPlayerPool.RestPool();
		this.mSimpleNpcPool.RestPool();
		this.mPetPool.RestPool();
		this.mFXPool.RestPool();
		this.mStatuePool.RestPool();
		this.mPetAttachPool.RestPool();
		this.mMagicPetPool.RestPool();
	}

	public void RestCached(FenteDex.EntityType entityType)
	{
		// A type without a case, such as Mount, leaves every pool untouched.
		switch (entityType)
		{
		case FenteDex.EntityType.User:
			this.mNpcPool.RestPool();
			break;
		case FenteDex.EntityType.NPC:
			this.mNpcPool.RestPool();
			break;
		case FenteDex.EntityType.Player:
			this.mPlayerPool.RestPool();
			break;
		case FenteDex.EntityType.Item:
			this.mItemPool.RestPool();
			break;
		case FenteDex.EntityType.SimpleNpc:
			this.mSimpleNpcPool.RestPool();
			break;
		case FenteDex.EntityType.Pet:
			this.mPetPool.RestPool();
			break;
		case FenteDex.EntityType.FX:
			this.mFXPool.RestPool();
			break;
		case FenteDex.EntityType.Statue:
			this.mStatuePool.RestPool();
			break;
		case FenteDex.EntityType.PetAttach:
			this.mPetAttachPool.RestPool();
			break;
		case FenteDex.EntityType.MagicPet:
			this.mMagicPetPool.RestPool();
			break;
		}
	}

	public GameObject GetCachedNPCGo(SheetID sheetId)
	{
		GameObject result;
		// Returns null when nothing is cached for the sheet id.
		if (this.mNpcGameobjectCache.TryGetValue(sheetId.ID, out result))
		{
			return result;
		}
		return null;
	}

	public void AddCachedNPCGo(SheetID sheetId, GameObject go)
	{
		// A second object for the same sheet id is ignored; the cached object is not checked for
		// null.
		if (!this.mNpcGameobjectCache.ContainsKey(sheetId.ID))
		{
			this.mNpcGameobjectCache.Add(sheetId.ID, go);
		}
	}
}
