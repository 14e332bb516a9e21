using System.Collections.Generic;
using System.Text;

using UnityEngine;

using T3Sheets;

namespace Common
{
    /// <summary>
    /// Result codes: of loading a character's assets, and of the pet AI's state checks.
    /// </summary>
    public enum ERROR_CODE
    {
        SUCCESS = 0,
        ASSET_SPAWN_LOAD_FAILED,

        PET_AI_TRANSMIT,
        PET_AI_ATTACK,
        PET_AI_RUNAFTERMASTER,
        PET_AI_FOLLOWMASTER,
        PET_AI_PATROL,
        PET_AI_VALID_CHECK_FAIL,
        PET_AI_MY_PET_INVALID,
        PET_AI_HAS_NO_ATTACK_TARGET,
        PET_AI_USESKILL_FAIL,
        PET_AI_RIDE_TO_MOUNT,
        PET_AI_DEAD,
        PET_AI_RELIVED,
    }
}

namespace FenteDex
{
    /// <summary>
    /// The three colour channels of a character material's dye mask.
    /// </summary>
    public enum EMaskColor
    {
        ColorMask0 = 0,
        ColorMask1,
        ColorMask2,
    }

    /// <summary>
    /// Builds the scene object of a character from its assets: a skeleton (bone asset) and, per
    /// part, a mesh and materials (CharacterElement), loaded in one batch and shared by all spawns
    /// of the same configuration (manager key) through CharacterSpawnManager. The kinds (NPCSpawn,
    /// PlayerSpawn) decide which assets make up a character; listeners hear the load result.
    /// </summary>
    public class CharacterSpawn
    {
        public enum AssetType
        {
            BoneAsset = 0,
            MeshAsset,
            TextureAsset,
        }

        /// <summary>
        /// Told the ERROR_CODE of a finished load.
        /// </summary>
        public delegate void LoadCompleteHandle(int result);

        protected WWWLoaderBatch PlayerSpawnBatch = null;
        protected GameObject mCharacterAssetSO = null;
        protected List<Material> mTmpMaterials = new List<Material>();
        protected List<Transform> mTmpBones = new List<Transform>();
        protected Dictionary<string, CharacterElement> mCurrentConfiguration = new Dictionary<string, CharacterElement>();
        protected StringBuilder mTmpStringBuffer = new StringBuilder();
        protected string mManagerKey = string.Empty;
        protected string mBoneName = string.Empty;
        protected string mAssetName = string.Empty;
        protected SpawnData.SpawnStatus mStatus = SpawnData.SpawnStatus.EMPTY;
        protected uint mDataseID = 0;
        protected byte mSlot = EntityCL.INVALID_SLOT;
        protected EntitySheet mSheet = null;
        /// <summary>
        /// Set when the character is to be shown with the default resources (defaultMgrKey)
        /// because its own are not on the device.
        /// </summary>
        protected bool isDefaultRes = false;
        protected string defaultMgrKey = string.Empty;

        private LoadCompleteHandle mLoadCompleteEvent = null;

        public CharacterSpawn()
        {
            InitCommon();
        }

        protected virtual void InitCommon()
        {
            mCharacterAssetSO = null;
            mTmpMaterials.Clear();
            mTmpBones.Clear();
            mCurrentConfiguration.Clear();
            mTmpStringBuffer.Length = 0;
            mManagerKey = string.Empty;
            mBoneName = string.Empty;
            mAssetName = string.Empty;
            mStatus = SpawnData.SpawnStatus.EMPTY;
            isDefaultRes = false;
        }

        public SpawnData.SpawnStatus Status
        {
            get { return mStatus; }
        }

        public void RegisterLoadCompleteEvent(LoadCompleteHandle handle)
        {
            // Removing first keeps a listener registered twice from hearing twice.
            mLoadCompleteEvent -= handle;
            mLoadCompleteEvent += handle;
        }

        public void UnRegisterLoadCompleteEvent(LoadCompleteHandle handle)
        {
            mLoadCompleteEvent -= handle;
        }

        /// <summary>
        /// Records the load result (ready on SUCCESS, empty otherwise) and tells the listeners.
        /// </summary>
        protected void CallLoadCompleteEvent(int result)
        {
            mStatus = result == (int)Common.ERROR_CODE.SUCCESS ? SpawnData.SpawnStatus.READY : SpawnData.SpawnStatus.EMPTY;
            if (mLoadCompleteEvent != null)
            {
                mLoadCompleteEvent(result);
            }
        }

        /// <summary>
        /// Stops waiting for a load: nobody is told of its result any more.
        /// </summary>
        public virtual void BreakAssetCallBack()
        {
            mLoadCompleteEvent = null;
        }

        public virtual void Build(EntitySheet sheet)
        {
            mSheet = sheet;
        }

        /// <summary>
        /// Makes the character from the loaded batch; the kinds know how.
        /// </summary>
        public virtual int LoadAsset()
        {
            return (int)Common.ERROR_CODE.ASSET_SPAWN_LOAD_FAILED;
        }

        public virtual void ClearBatch()
        {
            PlayerSpawnBatch = null;
        }

        /// <summary>
        /// Starts loading the character of the configuration (clothes and colours); the kinds
        /// know which assets that takes.
        /// </summary>
        public virtual void CreateOgreWithConfig(string baseAssetName, VisualPropertyInfo partNameList)
        {
        }

        public GameObject Generate()
        {
            return Generate(false);
        }

        /// <summary>
        /// The character's scene object once its assets are ready; null before.
        /// </summary>
        public virtual GameObject Generate(bool isHide)
        {
            return null;
        }

        /// <summary>
        /// Dresses root (a skeleton) with the parts; the kinds know how.
        /// </summary>
        public virtual GameObject Generate(GameObject root)
        {
            return root;
        }

        /// <summary>
        /// Prepares a part: what of it is cached is set at once, what is not is added to resList
        /// for the batch to load.
        /// </summary>
        protected virtual bool LoadElement(string partName, string partNameAsset, string[] materialAsset, uint colorStyle, ref List<object> resList, uint dataseID)
        {
            return false;
        }

        private CharacterElement GetElement(string partName)
        {
            CharacterElement element;
            if (!mCurrentConfiguration.TryGetValue(partName, out element) || element == null)
            {
                element = new CharacterElement();
                mCurrentConfiguration[partName] = element;
            }
            return element;
        }

        /// <summary>
        /// Gives the part the cached mesh of the asset name.
        /// </summary>
        protected void LoadMesh(string partName, string assetName)
        {
            GetElement(partName).LoadMeshAsset(assetName);
        }

        protected void LoadMaterial(string partName, Material material)
        {
            GetElement(partName).AddMaterial(material);
        }

        protected Object LoadMeshAsset(Loader loader)
        {
            return loader != null ? loader.Load() : null;
        }

        protected GameObject LoadBoneAsset(Loader loader)
        {
            return loader != null ? loader.Instantiate() as GameObject : null;
        }

        /// <summary>
        /// Whether the device holds the clothes' mesh and every colour material named.
        /// </summary>
        protected bool CheckAssetValid(string clothe, string[] colors)
        {
            if (!HasAsset(clothe))
            {
                return false;
            }
            for (int i = 0; colors != null && i < colors.Length; i++)
            {
                if (!string.IsNullOrEmpty(colors[i]) && !HasAsset(colors[i]))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool HasAsset(string assetName)
        {
            string path = Singleton<CharacterVersionManager>.GetInstance().GetAssetPath(assetName);
            return !string.IsNullOrEmpty(path) && WWWLoaderManager.CheckResource(path);
        }

        /// <summary>
        /// Dyes one channel of the material's mask (shader colours _ColorMask0.._ColorMask2).
        /// </summary>
        public void ChangeMatColor(Material material, Color color, EMaskColor mask)
        {
            if (material == null)
            {
                return;
            }
            material.SetColor("_" + mask.ToString(), color);
        }

        public void SetSlot(byte slot, uint datasetId)
        {
            mSlot = slot;
            mDataseID = datasetId;
        }

        public void SetDataseID(uint datasetId)
        {
            mDataseID = datasetId;
        }

        public void SetManagerKey(string managerKey)
        {
            mManagerKey = managerKey;
        }

        /// <summary>
        /// Takes a pooled model of the same configuration as the character's skeleton.
        /// </summary>
        public void SetBoneData(GameObject obj)
        {
            mCharacterAssetSO = obj;
        }

        public string GetBoneName()
        {
            return mBoneName;
        }

        public bool CharacterSoIsNull()
        {
            return mCharacterAssetSO == null;
        }

        /// <summary>
        /// Drops the load in progress and the parts, for reuse of the spawn.
        /// </summary>
        public void Reset()
        {
            BreakAssetCallBack();
            ClearBatch();
            foreach (CharacterElement element in mCurrentConfiguration.Values)
            {
                if (element != null)
                {
                    element.Reset();
                }
            }
            InitCommon();
        }

        public void Destroy()
        {
            Reset();
            mSheet = null;
        }
    }
}
