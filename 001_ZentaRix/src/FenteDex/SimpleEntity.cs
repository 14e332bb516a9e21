/*
 * Builds a SimpleNpc entity from a sheet and turns its scene object into a teleport trigger.
 * BuildEntity reads the NPC type from the sheet's NpcType string. In single or team PvE dungeon
 * play, and unless the type is DynamicPlace or ClimbTower, it only registers the slot with
 * EntityManager's teleport list. Otherwise it builds the engine object and runs
 * OnCharacterCreated. That step fetches or creates a GameObject, links it to this entity in
 * SceneObjManager, and gives it the "Teleport" layer, a trigger BoxCollider sized from the sheet,
 * and a TeleportTrigger that points back at this entity.
 */
using System;
using UnityEngine;
using T3Sheets;
using Common;

namespace FenteDex
{
	public class SimpleEntity : NPCEntity
	{
		public GameObjectSpawn mTeleporter;

		/// <summary>
		/// Set only in OnCharacterCreated, so an entity whose creation was deferred to the teleport
		/// list reports Unknown until then.
		/// </summary>
		private SimpleNpcType mSType = SimpleNpcType.Unknown;

		public SimpleEntity()
		{
		}

		public override EntityType GetEntityType()
		{
			return EntityType.SimpleNpc;
		}

		public override SimpleNpcType GetSimpleNpcType()
		{
			return this.mSType;
		}

		public override void Init()
		{
			base.Init();
		}

		public override void Reset()
		{
			base.Reset();
		}

		public override void Dispose()
		{
		}

		public override bool BuildEntity(byte slot, EntitySheet entitySheet)
		{
			LogicBuild(slot, entitySheet);
			NpcSheet npcSheet = entitySheet as NpcSheet;
			// Falls back to NPC when the sheet is not an NpcSheet or when NpcType is not a valid
			// name; the empty catch absorbs that parse exception.
			SimpleNpcType simpleNpcType = SimpleNpcType.NPC;
			if (npcSheet != null)
			{
				this.mDisplayInRadar = npcSheet.mDisplayInRadar;
				try
				{
					simpleNpcType = (SimpleNpcType)Enum.Parse(typeof(SimpleNpcType), npcSheet.NpcType);
				}
				catch (Exception)
				{
				}
			}
			ZentaRix.PBEScenePlayType curScenePlayType = CMapManager.GetInstance().CurScenePlayType;
			// Deferral needs all three conditions: a type other than DynamicPlace and ClimbTower,
			// an active dungeon, and a single or team PvE scene type.
			if (simpleNpcType != SimpleNpcType.DynamicPlace && simpleNpcType != SimpleNpcType.ClimbTower && DungeonManager.GetInstance().DungeonPlaying() && (curScenePlayType == ZentaRix.PBEScenePlayType.eSPT_SinglePvE || curScenePlayType == ZentaRix.PBEScenePlayType.eSPT_TeamPvE))
			{
				EntityManager.GetInstance().AddTeleportEntity(slot);
			}
			else
			{
				base.EngineBuild();
				this.OnCharacterCreated();
			}
			return true;
		}

		public override void OnCharacterCreated()
		{
			try
			{
				this.mManagerKey = "TranspotFx";
				GameObject gameObjectFromList = CharacterSpawnManager.GetInstance().GetGameObjectFromList(this.mManagerKey);
				if (null == gameObjectFromList)
				{
					// If the spawn manager has no object for the key, an empty GameObject takes
					// its place, so the rest of the setup always has an object.
					gameObjectFromList = new GameObject();
				}
				CharacterSpawnManager.GetInstance().AddCharacterDataToRoot(gameObjectFromList);
				GetInstance().Cast(gameObjectFromList, true, true);
				// The name is the slot followed by "_fx", for example slot 5 gives "5_fx".
				gameObjectFromList.name = this.mSlot + "_fx";
				SceneObjManager.GetInstance().Link(gameObjectFromList, this);
				this.SetActive(true);
				this.ComputeHeight();
				this.mEntityStatus = EntityCL.TEntityStatus.Ready;
				this.mIsFirstPos = false;
				this.InitStaticFx();
				this.OnEntityShow();
				if (null != gameObjectFromList)
				{
					gameObjectFromList.layer = LayerMask.NameToLayer("Teleport");
					BoxCollider boxCollider = gameObjectFromList.GetComponent<BoxCollider>();
					if (null == boxCollider)
					{
						boxCollider = gameObjectFromList.AddComponent<BoxCollider>();
					}
					NpcSheet npcSheet = this.mSheet as NpcSheet;
					if (npcSheet != null && null != boxCollider)
					{
						// This parse is not guarded locally; an invalid NpcType throws to the
						// outer catch, which logs a warning, leaving the collider with default
						// settings and no TeleportTrigger.
						this.mSType = (SimpleNpcType)Enum.Parse(typeof(SimpleNpcType), npcSheet.NpcType);
						boxCollider.isTrigger = true;
						boxCollider.center = new Vector3(npcSheet.CenterX, npcSheet.CenterY, npcSheet.CenterZ);
						// The height from the sheet is multiplied by five, so a Height of 2 gives
						// a collider 10 units tall.
						boxCollider.size = new Vector3(npcSheet.Width, npcSheet.Height * 5f, npcSheet.Length);
						TeleportTrigger teleportTrigger = gameObjectFromList.GetComponent<TeleportTrigger>();
						if (null == teleportTrigger)
						{
							teleportTrigger = gameObjectFromList.AddComponent<TeleportTrigger>();
						}
						teleportTrigger.mSplEntity = this;
					}
				}
			}
			catch (Exception ex)
			{
				Debug.LogWarning("OnSimpleEntity Created Exception: " + ex.ToString());
			}
		}

		public override bool OnEntityShow()
		{
			float wantOrg = base.GetWantOrg();
			this.Dir(wantOrg);
			this.SetActive(true);
			// Turns each non-null static effect to the entity's facing angle about the vertical
			// axis.
			for (int i = this.mStaticFx.Count - 1; i >= 0; i--)
			{
				if (this.mStaticFx[i] != null)
				{
					this.mStaticFx[i].Rotate = Quaternion.AngleAxis(wantOrg, Vector3.up);
				}
			}
			// The birth effect plays only within 150 server ticks of creation: with mCreateTime
			// 1000 it plays at tick 1149 but not at 1150.
			if (this.mCreateTime + 150u > ClientTime.GetInstance().SynServerTick)
			{
				this.OnEntityBirth();
			}
			this.RefreshHeadOffset();
			this.AddHeadBar();
			return true;
		}

		/// <summary>
		/// Has no body, so calls to toggle static effects do nothing for this entity.
		/// </summary>
		public override void SwitchStaticFxs(bool active)
		{
		}
	}
}
