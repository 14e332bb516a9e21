/*
 * Weapon entity that builds from an item sheet, spawns its model once the character resources are
 * ready, and parents that model under its owner character. BuildEntity fills the slot, keys and
 * animation data, then calls OnCharacterGenerate. OnCharacterCreated then spawns the model through
 * CharacterSpawnManager using mManagerKey, casts it into the instance and attempts one attach.
 * UpdateEntityAttach repeats that attempt each time it is called until AttachSuccess is true.
 * Reset clears the flag and mount state so a reused entity attaches again. UnEquip unparents the
 * model and removes the entity by its slot.
 */
using UnityEngine;

namespace FenteDex
{
    public class CNewWeapon : ObjectEntity
    {
        /// <summary>
        /// Distance subtracted from the model's local z after the mounted attach.
        /// </summary>
        float mLocalZ;
        /// <summary>
        /// Scale the model had before the mounted multiplication; zero means nothing recorded, so
        /// the non-mounted branch leaves the scale alone.
        /// </summary>
        Vector3 mScale=Vector3.zero;
        /// <summary>
        /// Factor applied to the recorded scale in the mounted branch, e.g. (1,1,1) times 2 shows
        /// as (2,2,2).
        /// </summary>
        float mMaxScale;
        /// <summary>
        /// Attach point on the character side; InitData sets it to the same slot name as
        /// AttachObjPointW.
        /// </summary>
        string AttachObjPointC;
        string AttachObjPointW;
        bool mIsMount;
        public CNewWeapon()
        {
            //gameObject在OnCharacterGenerate的时候进行初始化
        }

        /// <summary>
        /// Converts the sheet's attachment slot to one name, used both as the character's attach
        /// point and as the weapon's own attach point.
        /// </summary>
        public void InitData(T3Sheets.ItemSheet itemSheet)
        {
            string str = ObjectCommon.FromSlotToSlotName(itemSheet.mAttachment);
            AttachObjPointC = str;
            AttachObjPointW = str;
        }
        public override void Reset()
        {
            mIsMount = false;
            mScale= Vector3.zero;
            AttachSuccess = false;    
            base.Reset();
        }
        private void SaveFXTrasform()
        {

        }
        /// <summary>
        /// Succeeds only when both the owner's and this weapon's instance objects exist. Mounted
        /// attaches HP_chest onto HP_root and rescales; otherwise the slot points are used and any
        /// recorded scale is restored.
        /// </summary>
        void UpdateAttach()
        {
            GameObject ownerGameObject = null;
            GameObject newWeaponObj = null;
            EntityCL characterEntity = EntityManager.GetInstance().GetEntityByCompressedIndex(mMasterID);
            if (characterEntity == null)
            {
                // Owner is gone; AttachSuccess is left unchanged, so UpdateEntityAttach keeps
                // calling here.
                return;//已经被销毁了
            }
            ownerGameObject = characterEntity.GetInstance().InstanceObject;//角色显示出来的时候才进行播放
            newWeaponObj = this.GetInstance().InstanceObject;
            
            if (newWeaponObj != null && ownerGameObject != null)
            {
                if (mIsMount)
                {
                    AttachSuccess = EquipmentAttachUtil.AttachObjectTo(characterEntity.GetInstance(), "HP_root", newWeaponObj, "HP_chest", false);
                    var temp = newWeaponObj.transform.localPosition;
                    temp.z = newWeaponObj.transform.localPosition.z - mLocalZ;
                    newWeaponObj.transform.localPosition = temp;
                    // The scale is read before multiplying, so mScale keeps the unscaled value for
                    // the non-mounted branch to restore later.
                    mScale = newWeaponObj.transform.localScale;
                    newWeaponObj.transform.localScale = mScale * mMaxScale;
                }
                else
                {
                    AttachSuccess = EquipmentAttachUtil.AttachObjectTo(characterEntity.GetInstance(), AttachObjPointC,
                        newWeaponObj, AttachObjPointW, true);
                    //不在mesh上展示的工具会收到挂角色的工具影响,所以武器就用正常 的方式进行attach
                    
                    if (mScale != Vector3.zero)
                    {
                        newWeaponObj.transform.localScale = mScale;
                    }
                    SaveFXTrasform();
                }                  
            }
            else //如果找不到或者未激活，则重置记录的scale
            {
                // Either object is missing or not shown yet, so the recorded scale is dropped and
                // a later non-mounted attach keeps the model's own scale.
                mScale.Set(0, 0, 0);//记录新的scale
            }
        }

        public void UnEquip()
        {
            //武器也就是模型，销毁模型就可以了。
            GameObject weaponObj = GetInstance().InstanceObject;
            if (weaponObj != null)
            {
                // Unparented before removal so the model no longer follows the character's
                // transform.
                weaponObj.transform.parent = null;
            }
            EntityManager.GetInstance().RemoveObjEntity(EntitySlot);
        }

        public override void UpdateEntityAttach()
        {
            // Once attached, no further lookups are done until Reset clears the flag.
            if (AttachSuccess == true)
            {
                return;
            }
            UpdateAttach();
        }

        public override bool BuildEntity(byte slot, T3Sheets.EntitySheet entitySheet)
        {
            // Only item sheets can build a weapon; any other sheet type returns false with nothing
            // set.
            var CurWeaponSheet = entitySheet as T3Sheets.ItemSheet;
            if (CurWeaponSheet == null)
            {
                return false;
            }
            //data   
            EntitySlot = slot;
            ObjEntityID = EntityManager.GetInstance().GetObjEnitytID();
            AnimConfig = CurWeaponSheet.mItemAnimConfig;

            mTmpStringBuffer.Remove(0, mTmpStringBuffer.Length);
            // Spawn lookup key is mesh and colour joined by a dash, e.g. mesh M and colour C give
            // "M-C"; OnCharacterCreated looks the spawn data up by this key.
            mTmpStringBuffer.AppendFormat("{0}-{1}", CurWeaponSheet.mItemMesh, CurWeaponSheet.mItemColor);
            mManagerKey = mTmpStringBuffer.ToString();
            mTmpStringBuffer.Remove(0, mTmpStringBuffer.Length);
            mTmpStringBuffer.AppendFormat("{0}_characterbase", CurWeaponSheet.mItemMesh);
            mBoneName = mTmpStringBuffer.ToString();
            mSheetId = entitySheet.sheetID;
            InitData(CurWeaponSheet);
            mAnimationSheet = GetAnimationSheet(AnimConfig, false);            
            // A Monster-type NPCSpawn is created only once and then rebuilt from each new sheet.
            if (mCharacterSpawn == null)
            {
                mCharacterSpawn = new NPCSpawn(NPCType.Monster);
            }
            if (mCharacterSpawn != null)
            {
                mCharacterSpawn.Build(entitySheet);
            }

            // Must run after the keys and sheet data above are set.
            OnCharacterGenerate();//还没有载入资源时需要调用该函数 

            return true;
        }
        public override void OnCharacterCreated()
        {
            try
            {
                SpawnData charaSpawn = Singleton<CharacterSpawnManager>.GetInstance().GetNpcSpawnData(mManagerKey);
                if (charaSpawn == null)
                {
                    // Without spawn data the attach and the base notification are both skipped.
                    return;
                }
                GameObject tempObject = charaSpawn.Spawn();       
                if (tempObject != null)
                {
                    GetInstance().Cast(tempObject, true, true);
                }
                UpdateAttach();
                base.OnCharacterCreated();
            }
            catch (System.Exception ex)
            {
                // Any failure is only logged as a warning, so the base OnCharacterCreated call may
                // not have run.
                UnityEngine.Debug.LogWarning("OnWeaponCreated Exception: " + ex.ToString());
            }
        }

        public override EntityType GetEntityType()
        {
            return EntityType.Weapon;
        }
    }
}
