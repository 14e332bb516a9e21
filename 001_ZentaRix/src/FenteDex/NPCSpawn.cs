/*
 * Builds NPC character visuals from a bone object, one body mesh and its materials.
 * CreateOgreWithConfig derives a spawn-data key and uses cached bones, meshes and materials where
 * it can. Everything else is queued as one batch download. When that batch finishes,
 * AssetLoadingComplete runs LoadAsset, which instantiates and caches what arrived in
 * CharacterSpawnManager and assembles the skinned body on the bone object through Generate. Every
 * batch entry carries three parameters (asset type, dataset ID and asset name) that LoadAsset
 * reads back by index. Spawn data are looked up per key, so NPCs with the same clothe and first
 * colour share one entry.
 */
using ArpgGame;
using Common;
using ZentaRix;
using System;
using System.Collections.Generic;
using T3Sheets;
using UnityEngine;

namespace FenteDex
{
    public class NPCSpawn : CharacterSpawn
    {
        /// <summary>
        /// The constructor, SetNPCType or Build sets this. It picks the material shader, decides
        /// whether the bone object is detached from its parent and decides how Generate(bool)
        /// produces instances.
        /// </summary>
        private NPCType mNpcType ;

        public NPCSpawn(NPCType type)
        {
            mNpcType = type;
        }

        /// <summary>
        /// Functional NPCs release any batch they hold as soon as common setup runs.
        /// </summary>
        protected override void InitCommon()
        {
            base.InitCommon();
            if (mNpcType == NPCType.FuncNpc)
            {
                ClearBatch();
            }
        }

        public override void BreakAssetCallBack()
        {
            base.BreakAssetCallBack();
            ClearBatch();
        }

        public void SetNPCType(NPCType type)
        {
            mNpcType = type;
        }

        /// <summary>
        /// The sheet strings NPC and Bench map to FuncNpc and Monster maps to Monster. Any other
        /// string, or a sheet that is not an NpcSheet, leaves the current type as it was.
        /// </summary>
        public override void Build(T3Sheets.EntitySheet sheet)
        {
            base.Build(sheet);
            NpcSheet npcSheet = sheet as NpcSheet;
            if (npcSheet == null)
            {
                return;
            }

            if (npcSheet.NpcType.Equals("NPC") || npcSheet.NpcType.Equals("Bench"))
            {
                mNpcType = NPCType.FuncNpc;
            }
            else if (npcSheet.NpcType.Equals("Monster"))
            {
                mNpcType = NPCType.Monster;
            }
        }

        /// <summary>
        /// Runs after the batch finishes and returns ASSET_SPAWN_LOAD_FAILED when any precondition
        /// fails. That happens with no batch, loader or completed load, with no configured part, or
        /// with no spawn data for the key. It also happens with an empty loader queue, or
        /// parameters that do not match the loaders one to one.
        /// </summary>
        public override int LoadAsset()
        {
            if (PlayerSpawnBatch == null || PlayerSpawnBatch.MainLoader == null || PlayerSpawnBatch.IsBatchLoadCompleted == false)
            {
                return (int)Common.ERROR_CODE.ASSET_SPAWN_LOAD_FAILED;
            }

            if (mCurrentConfiguration.Count < 1)
            {
                return (int)Common.ERROR_CODE.ASSET_SPAWN_LOAD_FAILED;
            }

            SpawnData spn = Singleton<CharacterSpawnManager>.GetInstance().GetNpcSpawnData(mManagerKey);

            if (spn == null)
            {
                return (int)Common.ERROR_CODE.ASSET_SPAWN_LOAD_FAILED;
            }

            int assetLoaderCount = PlayerSpawnBatch.AssetLoaderQueue.Count;

            if (assetLoaderCount < 1)
            {
                ClientCommon.Log("Count less 1");
                return (int)Common.ERROR_CODE.ASSET_SPAWN_LOAD_FAILED;
            }

            // READY is set before the parameter checks below, so a failure from there on still
            // leaves the spawner marked READY.
            mStatus = SpawnData.SpawnStatus.READY;

            List<object> tmpParams = PlayerSpawnBatch.batchParams;

            // CreateOgreWithConfig builds the path list and the parameter list from the same
            // entries, so index i of each describes the same download.
            if (tmpParams == null || tmpParams.Count != assetLoaderCount)
            {
                return (int)Common.ERROR_CODE.ASSET_SPAWN_LOAD_FAILED;
            }

            for (int i = 0; i < assetLoaderCount; i++)
            {
                Loader loader = PlayerSpawnBatch.AssetLoaderQueue[i];
                BatchResInfo info = tmpParams[i] as BatchResInfo;
                // Each entry needs its three parameters: index 0 is the asset type and index 2 the
                // name used as the cache key.
                if (loader == null || info == null || info.mAssetParams == null || info.mAssetParams.Count < 3)
                {
                    return (int)Common.ERROR_CODE.ASSET_SPAWN_LOAD_FAILED;
                }
                Loader tmpLoader = loader;
                string dataseIDStr = (string)info.mAssetParams[2];
                // A loader that reported an error is skipped without failing the whole load.
                if (tmpLoader != null && string.IsNullOrEmpty(tmpLoader.GetError()))
                {
                    if ((((int)info.mAssetParams[0] == (int)CharacterSpawn.AssetType.BoneAsset)))
                    {
                        // The bone is looked up by the entry's name. On a cache miss it is loaded
                        // from the download and registered under mBoneName, and whatever instance
                        // AddPlayerBone returns is kept.
                        mCharacterAssetSO = Singleton<CharacterSpawnManager>.GetInstance().GetPlayerBone(dataseIDStr);
                        if (mCharacterAssetSO == null)
                        {
                            mCharacterAssetSO = LoadBoneAsset(tmpLoader);
                            if (mCharacterAssetSO == null)
                            {
                                // If the bone cannot be loaded, an empty GameObject becomes the
                                // spawn's bone object. The break then ends the loop, so later
                                // entries in the batch are not processed.
                                mCharacterAssetSO = new GameObject();
                                spn.mCharacterAssetSO = mCharacterAssetSO;
                                // DontDestroyOnLoad keeps the shared bone object alive across
                                // scene loads.
                                UnityEngine.Object.DontDestroyOnLoad(spn.mCharacterAssetSO);
                                break;
                            }

                            mCharacterAssetSO = Singleton<CharacterSpawnManager>.GetInstance().AddPlayerBone(mBoneName, mCharacterAssetSO);
                        }
                        spn.mCharacterAssetSO = mCharacterAssetSO;
                        UnityEngine.Object.DontDestroyOnLoad(spn.mCharacterAssetSO);
                    }
                    else if ((int)info.mAssetParams[0] == (int)CharacterSpawn.AssetType.MeshAsset)
                    {
                        // The mesh is cached under its name before it is assigned to the body
                        // part, so later calls to LoadElement find it through GetObjMesh.
                        UnityEngine.Object tmpMesh = LoadMeshAsset(tmpLoader);
                        if (tmpMesh == null)
                        {
                            global::ClientCommon.ClientMessageBox("npcSpawn's mesh is null");
                        }
                        else
                        {
                            Singleton<CharacterSpawnManager>.GetInstance().AddObjMesh(dataseIDStr, tmpMesh);
                            LoadMesh("body", dataseIDStr);
                        }
                    }
                    else if ((((int)info.mAssetParams[0] == (int)CharacterSpawn.AssetType.TextureAsset)))
                    {
                        CharacterElement tmpEle = null;
                        mCurrentConfiguration.TryGetValue("body", out tmpEle);

                        if (tmpEle != null)
                        {
                            // Each downloaded material asset gets its own instance. Functional
                            // NPCs get the NPC shader and all others the character shader, and
                            // both receive the same side-light and reflection textures.
                            Material mtl = loader.Instantiate() as Material;
                            if (mtl != null)
                            {
                                if (mNpcType == NPCType.FuncNpc)
                                {
                                    mtl.shader = UserController.NpcShader;
                                    mtl.SetTexture("_SideLightTex", UserController.LightTex);
                                    mtl.SetTexture("_ReflectCubeMap", UserController.ReflectionCube);
                                }
                                else
                                {
                                    mtl.shader = UserController.CharacterShader;
                                    mtl.SetTexture("_SideLightTex", UserController.LightTex);
                                    mtl.SetTexture("_ReflectCubeMap", UserController.ReflectionCube);
                                }
                            }


                            // The material is stored in the cache under its name, and the instance
                            // the cache returns is the one bound to the body part.
                            mtl = Singleton<CharacterSpawnManager>.GetInstance().AddObjMaterial(dataseIDStr, mtl);
                            LoadMaterial("body", mtl);
                        }
                    }
                }
            }

            // Without a bone object, the body element is instantiated on its own as the spawn
            // asset and registered only if that worked. With a bone, Generate assembles the
            // skinned body on it.
            if (spn.mCharacterAssetSO == null)
            {
                CharacterElement tmpEle = null;
                if (mCurrentConfiguration.TryGetValue("body", out tmpEle))
                {
                    if (tmpEle != null)
                    {
                        spn.mCharacterAssetSO = tmpEle.Instantiate(0);
                    }
                    if (spn.mCharacterAssetSO != null)
                    {
                        spn.SetSpawnStatus(SpawnData.SpawnStatus.READY);
                        Singleton<SpawnDataManager>.GetInstance().AddSpawnData(spn);
                    }
                    Singleton<CharacterSpawnManager>.GetInstance().AddSpawnGoDataToRoot(spn.mCharacterAssetSO);
                }
            }
            else
            {
                Generate(spn);
            }

            return (int)Common.ERROR_CODE.SUCCESS;
        }

        /// <summary>
        /// Releases this spawner's hold on the batch: it lowers the batch's reference count and
        /// unsubscribes the completion handler. Once the field is null, another call does nothing.
        /// </summary>
        public override void ClearBatch()
        {
            if (PlayerSpawnBatch != null)
            {
                PlayerSpawnBatch.BatchRefCount--;
                PlayerSpawnBatch.mBatchCompleteEvent -= this.AssetLoadingComplete;
                PlayerSpawnBatch = null;
            }
        }

        /// <summary>
        /// Listeners get the result before the batch is released. On failure the shared spawn data
        /// go back to EMPTY with a use count of zero.
        /// </summary>
        protected void AssetLoadingComplete(WWWLoaderBatch batch)
        {
            int ret = LoadAsset();

            CallLoadCompleteEvent(ret);

            ClearBatch();

            if (ret == (int)Common.ERROR_CODE.ASSET_SPAWN_LOAD_FAILED)
            {
                SpawnData spn = Singleton<CharacterSpawnManager>.GetInstance().GetNpcSpawnData(mManagerKey);
                if (spn != null)
                {
                    spn.SetSpawnStatus(SpawnData.SpawnStatus.EMPTY);
                    spn.mUseCount = 0;
                }
            }
        }

        /// <summary>
        /// Returns without any completion event when there is no colour list or no spawn data for
        /// the key. Example: Clothe npc01 with first colour red gives the key npc01-red and the
        /// bone name npc01_characterbase. When isDefaultRes is set, defaultMgrKey is used as the
        /// key instead.
        /// </summary>
        public override void CreateOgreWithConfig(string baseAssetName, VisualPropertyInfo partNameList)
        {
            bool isNormalRes = true;
            if (partNameList.ClotheColor == null || partNameList.ClotheColor.Length == 0)
            {
                return;
            }

            //创建角色的情况：每个角色对应的一种配置只需要创建一个
            mAssetName = baseAssetName;

            mTmpStringBuffer.Length = 0;
            if (isDefaultRes)
            {
                mManagerKey = defaultMgrKey;
            }
            else
            {
                mTmpStringBuffer.AppendFormat("{0}-{1}", partNameList.Clothe, partNameList.ClotheColor[0]);
                mManagerKey = mTmpStringBuffer.ToString();
            }

            SpawnData spn = Singleton<CharacterSpawnManager>.GetInstance().GetNpcSpawnData(mManagerKey);
            if (spn == null)
            {
                return;
            }

            mTmpStringBuffer.Length = 0;
            mTmpStringBuffer.AppendFormat("{0}_characterbase", partNameList.Clothe);
            mBoneName = mTmpStringBuffer.ToString();
            string bonePath = Singleton<CharacterVersionManager>.GetInstance().GetAssetPath(mBoneName);

            // Only the mini client checks that the clothe assets and bone resource exist. If any
            // is missing, the default resource for this NPC type is used and its mesh name gives
            // the bone name.
            if (MiniClientControl.GetInstance().bMiniClient)
            {
                isNormalRes = CheckAssetValid(partNameList.Clothe, partNameList.ClotheColor) && isNormalRes;
                isNormalRes = WWWLoaderManager.CheckResource(bonePath) && isNormalRes;
            }

            DefaultResource.DefaultAsset defRes = null;
            
            if (!isNormalRes)
            {
                defRes = xyjClient.GetDefaultNPCReSource(mNpcType);
                if (defRes == null)
                {
                    return;
                }
                mTmpStringBuffer.Length = 0;
                mTmpStringBuffer.AppendFormat("{0}_characterbase", defRes.DefaultMesh);
                mBoneName = mTmpStringBuffer.ToString();
            }

            if (PlayerSpawnBatch != null)
            {
                Debug.LogError("Spawn batch create error...mark one ");
            }

            List<object> tmpList = new List<object>();

            // A cached bone is attached to the spawn data directly. Otherwise its download is
            // queued with the three parameters LoadAsset expects, and a bone with no asset path
            // fails the load through the completion event.
            GameObject mBone = Singleton<CharacterSpawnManager>.GetInstance().GetPlayerBone(mBoneName);

            if (mBone == null)
            {
                bonePath = Singleton<CharacterVersionManager>.GetInstance().GetAssetPath(mBoneName);
                if (!string.IsNullOrEmpty(bonePath))
                {
                    BatchResInfo tmpRes = new BatchResInfo();
                    tmpRes.mResPath = bonePath;
                    tmpRes.mAssetParams.Add((object)CharacterSpawn.AssetType.BoneAsset);
                    tmpRes.mAssetParams.Add(mDataseID);
                    tmpRes.mAssetParams.Add(mBoneName);
                    tmpList.Add(tmpRes);
                }
                else
                {
                    CallLoadCompleteEvent((int)Common.ERROR_CODE.ASSET_SPAWN_LOAD_FAILED);
                    return;
                }
            }
            else
            {
                spn.mCharacterAssetSO = mBone;
            }

            bool ret = false;
            // The body mesh and materials come either from the visual config or from the default
            // resource. LoadElement appends an entry for each one that is not cached.
            if (isNormalRes)
            {
                ret = LoadElement("body", partNameList.Clothe, partNameList.ClotheColor, 0, ref tmpList, mDataseID);
            }
            else
            {
                ret = LoadElement("body", defRes.DefaultMesh, defRes.DefaultMat.ToArray(), 0, ref tmpList, mDataseID);
            }

            if (!ret)
            {
                CallLoadCompleteEvent((int)Common.ERROR_CODE.ASSET_SPAWN_LOAD_FAILED);
                return;
            }

            mStatus = SpawnData.SpawnStatus.LOADING;
            
            // If anything must be downloaded, LoadAsset runs later from AssetLoadingComplete. If
            // everything was cached, the spawn data become READY and the body is assembled at
            // once.
            if (tmpList.Count > 0)
            {
                List<string> pathlist = new List<string>();
                for (int i = 0; i < tmpList.Count; i++)
                {
                    BatchResInfo info = tmpList[i] as BatchResInfo;
                    if (info != null)
                    {
                        pathlist.Add(info.mResPath);
                    }
                }
               
                PlayerSpawnBatch = BatchManager.instance.CreateBatchLoader(null, pathlist, tmpList, AssetPRI.DownloadPRI_Common);
                PlayerSpawnBatch.CmpInsertElementToBatch(this.AssetLoadingComplete);
            }
            else
            {
                Singleton<SpawnDataManager>.GetInstance().AddSpawnData(spn);
                spn.SetSpawnStatus(SpawnData.SpawnStatus.READY);
                mStatus = SpawnData.SpawnStatus.READY;
                Generate(spn);
            }
        }

        /// <summary>
        /// Needs at least one entry in the spawn data's entity list. It names the bone object after
        /// the asset, builds the body on it and, for functional NPCs, detaches it from its parent.
        /// </summary>
        private GameObject Generate(SpawnData spnData)
        {
            if (spnData.mEntitySpawnDataList.Count < 1)
            {
                return null;
            }

            spnData.mCharacterAssetSO.name = mAssetName;

            GameObject tmpInstance = Generate(spnData.mCharacterAssetSO);
            spnData.SetSpawnStatus( SpawnData.SpawnStatus.READY);

            Singleton<SpawnDataManager>.GetInstance().AddSpawnData(spnData);

            if (mNpcType == NPCType.FuncNpc)
            {
                spnData.mCharacterAssetSO.transform.parent = null;
            }
            return tmpInstance;
        }

        public override GameObject Generate(bool isHide)
        {
            // With isHide set, it returns a new object that uses no loaded asset. The object has a
            // CharacterController (center one unit up, radius 0.5) and an empty
            // SkinnedMeshRenderer.
            if (isHide)
            {
                GameObject tmp = new GameObject();
                if (tmp != null)
                {
                    CharacterController tmpCC = tmp.AddComponent<CharacterController>();
                    if (tmpCC != null)
                    {
                        tmpCC.center = new Vector3(0f, 1f, 0f);
                        tmpCC.radius = 0.5f;
                    }
                    tmp.AddComponent<SkinnedMeshRenderer>();
                }

                return tmp;
            }

            GameObject tmpObj = null;

            SpawnData spn = Singleton<CharacterSpawnManager>.GetInstance().GetNpcSpawnData(mManagerKey);
            if (spn == null)
            {
                return tmpObj;
            }

            // Apart from the hidden case, an object is produced only while the spawn data are
            // READY; otherwise null is returned.
            if (spn.GetSpawnStatus() == SpawnData.SpawnStatus.READY)
            {
                // Functional NPCs and pets spawn through FunNPCSpawn. Other types first take an
                // object from the manager's list for this key and spawn a new one only when that
                // list gives none.
                if (mNpcType == NPCType.FuncNpc || 
                    mNpcType == NPCType.Pet)
                {
                    tmpObj = spn.FunNPCSpawn();
                }
                else
                {
                    tmpObj = Singleton<CharacterSpawnManager>.GetInstance().GetGameObjectFromList(mManagerKey);
                    if (tmpObj == null)
                    {
                        tmpObj = spn.Spawn();
                    }
                }
            }
            return tmpObj;
        }

        /// <summary>
        /// Clones the body element's renderer and copies its mesh, bone list and materials to
        /// root's SkinnedMeshRenderer, adding that component if root lacks one. The clone is then
        /// destroyed. If the body renderer is missing, root comes back unchanged.
        /// </summary>
        public override GameObject Generate(GameObject root)
        {
            if (root == null)
            {
                return null;
            }

            SpawnData spn = Singleton<CharacterSpawnManager>.GetInstance().GetNpcSpawnData(mManagerKey);

            if (spn == null)
            {
                return null;
            }

            mTmpBones.Clear();
            mTmpMaterials.Clear();
            // The element's bone names are numeric indexes into this list of child transforms, in
            // GetComponentsInChildren order.
            Transform[] allBones = spn.mCharacterAssetSO.GetComponentsInChildren<Transform>();

            CharacterElement ce;
            if (!mCurrentConfiguration.TryGetValue("body", out ce))
            {
                return null;
            }
            SkinnedMeshRenderer tmpRenderer = null;
            tmpRenderer = ce.GetSkinnedMeshRenderer();

            if (tmpRenderer == null || tmpRenderer.gameObject == null)
            {
                return root;
            }

            SkinnedMeshRenderer tmpMeshRenderer = GameObject.Instantiate(tmpRenderer) as SkinnedMeshRenderer;

            Material tmpMat = ce.GetMaterial();

            tmpMeshRenderer.renderer.material = tmpMat;

            if (tmpMeshRenderer == null)
            {
                return root;
            }

            if (mTmpMaterials.Count == 0)
            {
                mTmpMaterials.AddRange(tmpMeshRenderer.renderer.materials);
            }
            else
            {
                bool isContainMat = true;
                for (int i = 0; i < mTmpMaterials.Count; i++)
                {

                    if (mTmpMaterials[i].name == tmpMat.name)
                    {
                        if (mTmpMaterials.Count <= 1)
                        {
                            isContainMat = false;
                        }
                        break;
                    }
                }
                if (isContainMat)
                {
                    mTmpMaterials.AddRange(tmpMeshRenderer.renderer.materials);
                }
            }


            string[] bones = ce.GetBoneNames();
            if (bones != null)
            {
                foreach (string str in bones)
                {
                    // Convert.ToInt32 throws on a name that is not a number. An index past the end
                    // maps to the last transform: with 20 transforms, 25 gives allBones[19].
                    int index = System.Convert.ToInt32(str);
                    if (index < allBones.Length)
                    {
                        mTmpBones.Add(allBones[index]);
                    }
                    else if (allBones.Length > 0)
                    {
                        mTmpBones.Add(allBones[allBones.Length - 1]);
                    }
                }
            }

            SkinnedMeshRenderer smr = root.GetComponent<SkinnedMeshRenderer>();
            if (smr == null)
            {
                smr = root.AddComponent<SkinnedMeshRenderer>();
            }

            // Auto skin quality is narrowed to one bone per vertex.
            if (smr.quality == SkinQuality.Auto)
            {
                smr.quality = SkinQuality.Bone1;
            }

            if (smr.sharedMesh == null)
            {
                smr.sharedMesh = new Mesh();
            }

            smr.sharedMesh = tmpMeshRenderer.sharedMesh;
            smr.bones = mTmpBones.ToArray();
            smr.materials = mTmpMaterials.ToArray();

            // The clone existed only to copy from. Passing true lets DestroyImmediate destroy
            // assets as well.
            GameObject.DestroyImmediate(tmpMeshRenderer.gameObject, true);
            tmpMeshRenderer = null;

            return root;
        }

        /// <summary>
        /// Replaces any existing element for partName with a new one. Cached assets are bound at
        /// once, and the others are appended as MeshAsset or TextureAsset entries with type,
        /// dataset ID and name. It returns false for a null list, an empty part name or a mesh with
        /// no asset path, while a material with no path is skipped silently.
        /// </summary>
        protected override bool LoadElement(string partName, string partNameAsset, string[] materialAsset, uint colorStyle, ref List<object> resList, uint dataseID)
        {
            if (resList == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(partName))
            {
                return false;
            }
            string strResPath = string.Empty;
            string strMaterialPath = string.Empty;

            CharacterElement part = new CharacterElement();
            mCurrentConfiguration[partName] = part;

            // Every entry queued here has high priority, while CreateOgreWithConfig creates the
            // batch itself with common priority.
            AssetPRI assetPRI = AssetPRI.DownloadPRI_High;
            
            string assetName = partNameAsset;

            UnityEngine.Object mesh = Singleton<CharacterSpawnManager>.GetInstance().GetObjMesh(assetName);
            if (mesh == null)
            {
                strResPath = Singleton<CharacterVersionManager>.GetInstance().GetAssetPath(assetName);
                if (string.IsNullOrEmpty(strResPath))
                {
                    return false;
                }
                BatchResInfo tmpRes = new BatchResInfo();
                tmpRes.mResPath = strResPath;
                tmpRes.mAssetPRI = assetPRI;
                tmpRes.mAssetParams.Add((object)CharacterSpawn.AssetType.MeshAsset);
                tmpRes.mAssetParams.Add(dataseID);
                tmpRes.mAssetParams.Add(assetName);
                resList.Add(tmpRes);
            }
            else
            {
                LoadMesh(partName, assetName);
            }
            
            if (materialAsset != null)
            {
                Material material = null;
                int iLen = materialAsset.Length;
                for (int j = 0; j < iLen; ++j)
                {
                    if (string.IsNullOrEmpty(materialAsset[j]))
                    {
                        continue;
                    }
                    string tmpMat = materialAsset[j];
                    material = Singleton<CharacterSpawnManager>.GetInstance().GetObjMaterial(tmpMat) as Material;
                    if (material == null)
                    {
                        strMaterialPath = Singleton<CharacterVersionManager>.GetInstance().GetAssetPath(tmpMat);
                        if (!string.IsNullOrEmpty(strMaterialPath))
                        {
                            BatchResInfo tmpRes = new BatchResInfo();
                            tmpRes.mResPath = strMaterialPath;
                            tmpRes.mAssetPRI = assetPRI;
                            tmpRes.mAssetParams.Add((object)CharacterSpawn.AssetType.TextureAsset);
                            tmpRes.mAssetParams.Add(dataseID);
                            tmpRes.mAssetParams.Add(tmpMat);
                            resList.Add(tmpRes);
                        }
                    }
                    else
                    {
                        LoadMaterial(partName, material);
                    }
                }
            }
            return true;
        }
    }
}
