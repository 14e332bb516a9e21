/*
 * Loads a per-scene UI configuration from XML and uses it to show or hide named child nodes of UI
 * windows as maps change. The config is a list of Scene entries, each pairing scene ids with a
 * numeric scene type and with panels that list child node names. Lookups scan that list in order
 * and take the first scene whose id list matches, falling back to the "default" entry where a
 * method supports it. HideHud records panel names in mWindowNameList, and CallBackHideAllHud
 * removes a name before it hides that window's nodes, so each recorded name is handled once. On
 * the scene-load-end event the manager reports the map change to GameUIManager and may open
 * "fuben_panel".
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using UnityEngine;
using ASpeedGame.Data.GameMobileSkill;
using Assets.Scripts.Logic.Utility;
using Common;
using ZentaRix;
using FenteDex;

namespace FenteDex
{
    /// <summary>
    /// One config entry, whose type is cast to SceneType by GetSceneTypeByMapID and compared as an
    /// int by GetPanelInfoByType.
    /// </summary>
    public class Scene
    {
        /// <summary>
        /// Mapped to an XML attribute named type rather than to a child element.
        /// </summary>
        [XmlAttribute("type")]
        public int type;

        /// <summary>
        /// Scene ids this entry applies to; an id equal to DEFAULT_KEY makes it the fallback entry.
        /// </summary>
        public List<SceneIdDesc> mSceneIdDescList = new List<SceneIdDesc>();
        public List<Panel> mPanelList = new List<Panel>();
    }

    /// <summary>
    ///  场景ID对应的描述
    /// </summary>
    public class SceneIdDesc
    {
        public string mSceneId;
        public string mSceneDesc;
    }

    public class Panel
    {
        /// <summary>
        /// Window name passed to GameUIManager.GetWindow and ShowWindow.
        /// </summary>
        public string mPanelName;

        public List<NodeObj> mNodeObjList = new List<NodeObj>();
    }

    public class NodeObj
    {
        /// <summary>
        /// Child name resolved under the window's GameObject by ObjectCommon.GetChild and also
        /// passed to HideElement.
        /// </summary>
        public string mNodeObj;
    }

    class SceneUiManager : Singleton<SceneUiManager>
    {
        /// <summary>
        /// Id used when the current map has no entry; if that id is missing too, the show and hide
        /// methods log an error and return.
        /// </summary>
        private const string DEFAULT_KEY = "default";

        //上一个场景Id
        public string lastMapId;

        /// <summary>
        /// Panel names waiting for CallBackHideAllHud; HideHud adds each name only once and the
        /// callback removes it before acting, so a second callback for the same name does nothing.
        /// </summary>
        public List<string> mWindowNameList = new List<string>();
        /// <summary>
        /// Panel list from the last lookup; because getPanelInfo returns a scene's own list, this
        /// field refers to the same object as that scene's mPanelList.
        /// </summary>
        public List<Panel> mListInfo = new List<Panel>();

        //场景显示UI
        public List<Scene> mAllSceneInfo = new List<Scene>();

        /// <summary>
        /// The handler is registered when the singleton is built and removed again in Free.
        /// </summary>
        public SceneUiManager()
        {
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GELoadSceneEnd,
                OnLoadSceneEnd);
        }

        public void Init()
        {
            // LoadSceneUIConfig is called with the XML text once the "scene_ui_control_config"
            // config is loaded.
            Singleton<ConfigLoaderManager>.GetInstance().AddLoadConfigFunction(EConfigID.eCSceneUI, "scene_ui_control_config", LoadSceneUIConfig);
        }

        public void Free()
        {
            Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GELoadSceneEnd,
                OnLoadSceneEnd);
            Clear();
        }
        public void Clear()
        {
            mWindowNameList.Clear();
            if (mListInfo != null)
                mListInfo.Clear();
            mAllSceneInfo.Clear();
        }

        private void LoadSceneUIConfig(String xmlText)
        {
            // Replaces the whole list, so every scene held before this call is dropped.
            mAllSceneInfo = GenericXmlSerializer.ReadFromXmlString<List<Scene>>(xmlText);
        }

        /// <summary>
        ///  根据sceneid得到场景类型
        /// </summary>
        /// <param name="mapid"></param>
        /// <returns></returns>
        public SceneType GetSceneTypeByMapID(string mapid)
        {
            // Returned when the list is null or no entry lists the given id.
            SceneType retType = SceneType.ST_Default;

            if (null == mAllSceneInfo)
                return retType;

            for (int i = 0; i < mAllSceneInfo.Count; ++i)
            {
                Scene scene = mAllSceneInfo[i];
                if (scene == null || scene.mSceneIdDescList == null)
                    continue;

                for (int j = 0; j < scene.mSceneIdDescList.Count; ++j)
                {
                    if (scene.mSceneIdDescList[j] == null)
                        continue;

                    //find it
                    if (mapid == scene.mSceneIdDescList[j].mSceneId)
                    {
                        // The first match wins: if "1001" is listed in scenes of type 2 and then
                        // 3, the result is 2.
                        retType = (SceneType)scene.type;
                        return retType;
                    }
                }
            }
            return retType;
        }

        /// <summary>
        ///  在AllSceneInfo中根据场景ID搜索，
        ///  每个Scene中的scenelist和UIList
        /// </summary>
        /// <param name="Id">场景ID"0000000"</param>
        /// <returns></returns>
        public List<Panel> getPanelInfo(string Id)
        {
            if (mAllSceneInfo == null)
                return null;

            for (int i = 0; i < mAllSceneInfo.Count; ++i)
            {
                Scene scene = mAllSceneInfo[i];
                if (scene == null || scene.mSceneIdDescList == null)
                    continue;

                for (int j = 0; j < scene.mSceneIdDescList.Count; ++j)
                {
                    // Exact, case-sensitive string comparison against the configured id.
                    if (Id == scene.mSceneIdDescList[j].mSceneId)
                    {
                        // Returns the scene's list itself, not a copy.
                        return scene.mPanelList;
                    }
                }
            }
            return null;
        }

        /// <summary>
        ///  根据类型得到对应的UIPanel信息
        /// </summary>
        public List<Panel> GetPanelInfoByType(SceneType type)
        {
            if (mAllSceneInfo == null)
                return null;

            // Collects panels from every scene of the given type in config order; returns an empty
            // list, not null, when none match.
            List<Panel> subList = new List<Panel>();
            for (int i = 0; i < mAllSceneInfo.Count; ++i)
            {
                if (mAllSceneInfo[i] == null)
                    continue;

                if (mAllSceneInfo[i].type == (int)type)
                {
                    subList.AddRange (mAllSceneInfo[i].mPanelList);
                }
            }
            return subList;
        }

        public void OnLoadSceneEnd(ClientEvent eve)
        {
            // MapID is turned into a string so it can be compared with the configured scene ids.
            string mapId = GameClient.GetInstance().MapID.ToString();
                // On the first load lastMapId is still null, so that is the previous id passed
                // along.
                GameUIManager.instance.OnSceneChange(lastMapId, mapId);
                lastMapId = mapId;

            UserEntity user = EntityManager.GetInstance().GetUserEntity();
            if (null == user)
            {
                return;
            }
            // The window opens only if the level reaches EliteLevel, mIsOpenRegionOp is set, and
            // the play type is one of the three listed.
            if (xyjClient.Setting != null)
            {
                if (user.GetLevelValue() >= xyjClient.Setting.EliteLevel &&
                    DungeonManager.GetInstance().mIsOpenRegionOp)
                {
                    //在主城/野外
                    if (CMapManager.GetInstance().CurScenePlayType ==
                        PBEScenePlayType.eSPT_MainCity ||
                        CMapManager.GetInstance().CurScenePlayType ==
                        PBEScenePlayType.eSPT_Wild ||
                        CMapManager.GetInstance().CurScenePlayType ==
                        PBEScenePlayType.esPT_BianJing)
                    {
                        GameUIManager.instance.ShowWindow("fuben_panel");
                        // Clearing the flag keeps later scene loads from opening the window again
                        // until the flag is set once more.
                        DungeonManager.GetInstance().mIsOpenRegionOp = false;
                    }
                }
            }
        }

        /// <summary>
        ///  显示需要特殊处理的Hud
        /// </summary>
        public void ShowLastHideHud(string mapId)
        {
            if (mAllSceneInfo == null)
                return;

            // Configured panels for this map, or the DEFAULT_KEY entry when the map has none.
            mListInfo = getPanelInfo(mapId);        //会得到一个集合
            //如果没有就取默认的
            if (null == mListInfo)
            {
                mListInfo = getPanelInfo(DEFAULT_KEY);
                if (null == mListInfo)
                {
                    Debug.LogError("default key not find!!!");
                    return;
                }
            }

            for (int i = 0; i < mListInfo.Count; ++i)
            {
                if (null != mListInfo[i].mNodeObjList)
                {
                    // Looked up once per panel; if the window is not open, none of its nodes are
                    // touched.
                    var panel = GameUIManager.instance.GetWindow(mListInfo[i].mPanelName);
                    for (int j = 0; j < mListInfo[i].mNodeObjList.Count; ++j)
                    {
                        if (mListInfo[i].mNodeObjList[j] == null)
                            continue;
                        if (panel != null)
                        {
                            GameObject go = ObjectCommon.GetChild(panel.gameObject,mListInfo[i].mNodeObjList[j].mNodeObj);
                            if (go != null)
                            {
                                // Reactivates each configured node, undoing the SetActive(false)
                                // done in CallBackHideAllHud.
                                go.SetActive(true);
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        ///  只显示面板上要隐藏的节点，其余所有显示
        /// </summary>
        /// <param name="mapId"></param>
        public void HideHud(string mapId)
        {
            if (mAllSceneInfo == null)
                return;

            mListInfo = getPanelInfo(mapId);        //会得到一个集合
            //如果没有就取默认的
            if (null == mListInfo)
            {
                mListInfo = getPanelInfo(DEFAULT_KEY);
                if (null == mListInfo)
                {
                    Debug.LogError("default key not find!!!");
                    return;
                }
            }
            for (int i = 0; i < mListInfo.Count; ++i)
            {
                Panel panelInfo = mListInfo[i];

                if (panelInfo == null)
                    continue;

                // Queues the name so CallBackHideAllHud will act on it once.
                if (!mWindowNameList.Contains(panelInfo.mPanelName))
                    mWindowNameList.Add(panelInfo.mPanelName);

                //显示其余UI
                if (GameUIManager.instance.GetWindow(panelInfo.mPanelName) != null)
                {
                    // The window exists, so its nodes are hidden now; passing true also makes the
                    // callback call ShowWindow.
                    CallBackHideAllHud(panelInfo.mPanelName, true);

                }else
                {
                   // The window is not open yet, so it is opened here and its name stays queued
                   // for a later CallBackHideAllHud call.
                   GameUIManager.instance.ShowWindow(panelInfo.mPanelName);
                }
                        

            }

            bool isOpenHuoYanBaoRan = ActivityManager.GetInstance().IsUiFireOpenState();
        }

        public void HideAllHud()
        {
            //关掉主界面
            GameUIManager.instance.ShowMainWindow(false);
        }

        /// <summary>
        /// Hides the configured nodes of the window called name for the current map, showing the
        /// window first when isShow is true.
        /// </summary>
        public void CallBackHideAllHud(string name, bool isShow)
        {
            //显示面板上的需要SHOW的UI
            if (!mWindowNameList.Contains(name))
                return;
            // Removed before the state check, so the name is consumed even when the login branch
            // returns early.
            mWindowNameList.Remove(name);

            //在登录界面
            if (GameStateManager.GetInstance().GetCurrentStateType() == GameStateType.ELogin ||
                GameStateManager.GetInstance().GetCurrentStateType() == GameStateType.EChrSelect ||
                GameStateManager.GetInstance().GetCurrentStateType() == GameStateType.EGameStart)
            {
                //关掉主界面
                GameUIManager.instance.CloseWindowToRollback("main_interface_panel");
                //关掉战斗界面
                GameUIManager.instance.CloseWindowToRollback("fuben_statistics_panel");
                //关掉界面上的浮游窗口
                GameUIManager.instance.CloseWindowToRollback("guidance_note_panel");
                GameUIManager.instance.CloseWindowToRollback("resurrection_panel");
                return;
            }


            string mapId = GameClient.GetInstance().MapID.ToString();

            if (mAllSceneInfo == null)
                return;

            // Uses the same current-map lookup with default fallback as HideHud.
            mListInfo = getPanelInfo(mapId);        //会得到一个集合
            //如果没有就取默认的
            if (null == mListInfo)
            {
                mListInfo = getPanelInfo(DEFAULT_KEY);
                if (null == mListInfo)
                {
                    Debug.LogError("default key not find!!!");
                    return;
                }
            }
            for (int i = 0; i < mListInfo.Count; ++i)
            {
                Panel panelInfo = mListInfo[i];

                if (panelInfo == null)
                    continue;

                // Only the panel entry whose name equals the window being handled is processed.
                if (panelInfo.mNodeObjList != null
                    && panelInfo.mPanelName == name)
                {
                    if (isShow)
                    {
                        GameUIManager.instance.ShowWindow(name);
                    }

                    for (int j = 0; j < panelInfo.mNodeObjList.Count; ++j)
                    {
                        if (panelInfo.mNodeObjList[j] != null)
                        {
                            var panel = GameUIManager.instance.GetWindow(panelInfo.mPanelName);
                            if (panel != null)
                            {
                                var nodeName = panelInfo.mNodeObjList[j].mNodeObj;
                                // Each node is hidden twice over: through the window's HideElement
                                // and by deactivating the child GameObject found by name.
                                panel.HideElement(nodeName);

                                GameObject go = ObjectCommon.GetChild(panel.gameObject,
                                    mListInfo[i].mNodeObjList[j].mNodeObj);
                                if (go != null)
                                {
                                    go.SetActive(false);
                                }
                            }
                            else
                            {
                                Debug.LogWarning("mListInfo[j].mPanelName is null" + panelInfo.mPanelName);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deactivates the configured nodes of the window called name for the current map, without
        /// the default fallback and without checking mWindowNameList.
        /// </summary>
        public void ResetPanelHide(string name)
        {
            string mapId = GameClient.GetInstance().MapID.ToString();
            List<Panel> plist = getPanelInfo(mapId);
            if (null == plist)
                return;
            for (int i = 0; i < plist.Count; ++i)
            {
                Panel nPanel = plist[i];
                // Entries that are null, have no node list or belong to a different window are
                // skipped.
                if (null == nPanel || null == nPanel.mNodeObjList || nPanel.mPanelName != name)
                    continue;

                for (int j = 0; j < nPanel.mNodeObjList.Count; ++j)
                {
                    NodeObj nObj = nPanel.mNodeObjList[j];
                    if (null == nObj)
                        continue;
                    var panel = GameUIManager.instance.GetWindow(nPanel.mPanelName);
                    if (null != panel)
                    {
                        GameObject go = ObjectCommon.GetChild(panel.gameObject,nObj.mNodeObj);
                        if (null != go)
                            go.SetActive(false);
                    }
                    else
                    {
                        Debug.LogWarning("nPanel.mPanelName is null" + nPanel.mPanelName);
                    } 
                }
            }
        }
    }
}
