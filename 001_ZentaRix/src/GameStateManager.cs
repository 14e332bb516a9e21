/*
 * A singleton owns one instance of each game state and the active one, and drives them each frame.
 * Client events mark progress in the shared StateLoadGame flags: scene load end, spanning server
 * ready and config load errors. On odd frames UpdateGameState reads those flags and calls
 * SetActiveState to move from login to character select, and from scene loading to the main game.
 * A switch runs only when the old state agrees to leave and the new one agrees to enter. ExitGame
 * sets a flag that stops all later per-frame work.
 */
using Common;
using System.Collections.Generic;
using UnityEngine;
using FenteDex;
using T3MsgHandle;
using T3StringManager;

public class GameStateManager : Singleton<GameStateManager>
    {
        public delegate void OnScenceChange();
        OnScenceChange mOnScenceChange;
        /// <summary>
        /// One state per type, filled once by OnInit; calling OnInit a second time would throw from
        /// Dictionary.Add on the duplicate keys.
        /// </summary>
        private Dictionary<GameStateType, GameState> m_StateMap = new Dictionary<GameStateType,GameState>(); 

        public string mUserAccount;
        public string mUserPassword;

        public string mHttpCheckResult = string.Empty;
        public StateLoadGame SLGame = new StateLoadGame();

        private GameState m_CurrentState = null;

        private UILoadSceneEx mLoadSceneEx = null;

        /// <summary>
        /// Static flag set when a map change goes through the spanning-server path, so code outside
        /// this class can tell that case from a normal load.
        /// </summary>
        public static bool mSpanning = false;

        public GameStateManager()
        {
            // The constructor fills the state map and registers event handlers, so the singleton
            // is usable as soon as it is created.
            OnInit();
        }
        
        public static bool mIsEnter = false;
        public void OnInit()
        {
            m_StateMap.Add(GameStateType.ELogin, new LoginState());
            m_StateMap.Add(GameStateType.EChrSelect, new ChrSelectState());
            m_StateMap.Add(GameStateType.ELoadScene, new LoadSceneState());
            m_StateMap.Add(GameStateType.EMainGame, new MainGameState());
            m_StateMap.Add(GameStateType.EGameUpdate, new UpdateState());

            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GESpanningServerReady, OnSpanningServerReady);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GELoadSceneEnd, OnLoadSceneEnd);
            Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.enLoadCfgErr, OnLoadError);

            Reset();
        }

        void OnLoadError(ClientEvent eve)
        {
            if (eve == null)
            {
                return;
            }

            string errorMsg = string.Empty;
            // Both parameters are optional: with no parameters the message stays empty, and the
            // second parameter is read only when at least two are present.
            if (eve.GetParametersCout() >= 1)
            {
                eve.GetParameter<string>(ref errorMsg, 0);
            }

            bool bExit = false;
            if (eve.GetParametersCout() >= 2)
            {
                eve.GetParameter<bool>(ref bExit, 1);
            }

            string tempErrorMsg = errorMsg;
            // string.Format can throw if the localized "load_err" template has bad placeholders;
            // the catch falls back to showing the raw message.
            try
            {
                tempErrorMsg = string.Format(StringManagerParser.instance().GetStaticStringVal("load_err"), errorMsg);
            }
            catch
            {
                tempErrorMsg = errorMsg;
            }

            Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(tempErrorMsg, null, null, TConsumeFunction.None);
        }

        /// <summary>
        /// Once true, OnUpdate returns at once and nothing else is ticked; only Reset clears it.
        /// </summary>
        private bool mIsExit = false;

        public void Reset()
        {
            SLGame.Reset();
            mIsEnter = false;
            mIsExit = false;
        }

        public void OnUpdate(float deltaTime)
        {
            if (mIsExit)
            {
                return;
            }

            Singleton<GameClient>.GetInstance().UpdateGameClient(deltaTime);
            // Transition checks run only on odd frames, so a flag set on an even frame waits one
            // frame before the state changes.
            if(Time.frameCount % 2 != 0)
            {
                UpdateGameState();
            }

            Singleton<CountDownManager>.GetInstance().Update();

            // The per-frame order is client networking, optional state transition, countdowns, the
            // current state, queued client events, then player creation.
            if (m_CurrentState != null)
            {
                m_CurrentState.OnUpdate(deltaTime);
            }
            Singleton<ClientEventManager>.GetInstance().OnUpdate();

            Singleton<CreatePlayerManager>.GetInstance().OnUpdate();
        }

        public void OnLateUpdate(float deltaTime)
        {
            if (m_CurrentState != null)
            {
                m_CurrentState.OnLateUpdate(deltaTime);
            }
        }

        public bool SetActiveState(GameStateType type)
        {

            // Trace: with current ChrSelect and type ELoadScene,
            // ChrSelect.TryLeaveState(LoadScene) and LoadScene.TryEnterState(ChrSelect) must both
            // return true. Then LeaveState runs on the old state before EnterState runs on the new
            // one, which receives the old state as its predecessor. Asking for the current type
            // again changes nothing and returns false.
            if (m_CurrentState != null)
            {
                if (m_CurrentState.GetStateType() != type)
                {
                    GameState nextstate;
                    if (m_StateMap.TryGetValue(type, out nextstate))
                    {
                        if (m_CurrentState.TryLeaveState(nextstate) && nextstate.TryEnterState(m_CurrentState))
                        {
                            m_CurrentState.LeaveState(nextstate);
                            GameState prestate = m_CurrentState;
                            m_CurrentState = nextstate;
                            m_CurrentState.EnterState(prestate);
                            
                            return true;
                        }
                    }
                    // next state NULL
                    else if (m_CurrentState.TryLeaveState(null))
                    {
                        m_CurrentState.LeaveState(null);
                        m_CurrentState = null;
                        return true;
                    }
                }
            }
            // here only when first time
            else
            {
                GameState current;
                // Only when there is no current state: the requested state must exist and accept a
                // null predecessor to become the first state.
                if (m_StateMap.TryGetValue(type, out current) && current.TryEnterState(null))
                {
                    m_CurrentState = current;
                    m_CurrentState.EnterState(null);
                    return true;
                }
            }
            return false;
        }

        public GameState GetCurrentState()
        {
            return m_CurrentState;
        }

        public GameStateType GetCurrentStateType()
        {
            // EMaxType stands in for "no state", matching the default GSType of a state that never
            // set its own type.
            return m_CurrentState == null ? GameStateType.EMaxType : m_CurrentState.GetStateType();
        }

        public bool mExitState = false;
        public void ExitGame(bool needLogin = false)
        {
            mIsExit = true;
            mExitState = true;

            // false.ToString() is "False", so the stored password is cleared only when the
            // save-password preference holds exactly that string.
            if(PlayerPrefs.GetString("T3SS.SavaPW") == false.ToString())
            {
                PlayerPrefs.SetString("T3SS.PWD",string.Empty);
            }

            Singleton<GameClient>.GetInstance().GetNetManager().DisconnectServer(100);

            // 释放内存管理器
            T3MemoryManager.GetInstance().Free();
        }

        public void SetUserAccount(string account, string password)
        {
            mUserAccount = account;
            mUserPassword = password;
        }

        //业务服
        public void OnServerReady(ClientEvent eve)
        {
            // Inside the main game, a reconnect to the same map finishes the return-to-login flow
            // in place; a different map starts a full return to login. Outside the main game it
            // closes the selection and loading panels and starts scene loading.
            GameStateType curType = m_CurrentState.GetStateType();
            if(curType == GameStateType.EMainGame)
            {
                //主城内 返回登录时地图和返回前的地图相同 则不需要重新载入场景
                if (Singleton<GameClient>.GetInstance().LastMapID == Singleton<GameClient>.GetInstance().MapID)
                {
                    ReturnLoginManagerEx.GetInstance().RestartLoginEnd();
                }
                else
                {
                    ReturnLoginManagerEx.GetInstance().RequestReturn2Login();
                }
                return;
            }        
            GameUIManager.instance.CloseWindowToRollback("char_select_panel");
            GameUIManager.instance.CloseWindowToRollback("loading_panel");
            SetActiveState(GameStateType.ELoadScene);
        }

        //地图服
        public void OnSpanningServerReady(ClientEvent eve)
        {     
            //是否当前地图，如果不是执行跨地图回城
           if (SceneEx.mCurScendId != Singleton<GameClient>.GetInstance().MapID)
           {
               GameStateManager.mSpanning = true;
               SetActiveState(GameStateType.ELoadScene);
               T3MemoryManager.GetInstance().ConnectedInScence(true);
           }
           else
           {
                ReturnLoginManagerEx.GetInstance().RestartLoginEnd();
           }
        }

        public void OnLoadSceneEnd(ClientEvent eve)
        {
            // The load-end event counts only while in ELoadScene; UpdateGameState then needs
            // ConfigReadyEnterMainGame too before entering the main game.
            if (m_CurrentState.GetStateType() == GameStateType.ELoadScene)
            {
                SLGame.LoadScene = true;
            }
        }

        /// <summary>
        /// True only if every character is an ASCII letter a–z or A–Z, for example "Abc" gives true
        /// and "Ab1" gives false; an empty array gives true.
        /// </summary>
        bool IsAllCharE(char[] charArray)
        {
            for (int i = 0; i < charArray.Length; i++)
            {
                if (('a' <= charArray[i] && charArray[i] <= 'z') ||
                    ('A' <= charArray[i] && charArray[i] <= 'Z'))
                {
                    continue;
                }
                return false;
            }
            return true;
        }


        public void EnterNewChar(CharSummary charSumm)
        {
            // A character is created only from the character-select state and with a non-null
            // summary; the login manager is told the request came from character creation.
            if (m_CurrentState.GetStateType() == GameStateType.EChrSelect)
            {
                if (charSumm == null)
                {
                    return;
                }
                // new char
                Singleton<LoginManager>.GetInstance().m_FromCharCreate = true;
                Singleton<LoginManager>.Instance.MsgCreateChar(charSumm);
            }
        }
        
        public bool ResolveWebRequestResult(string mHttpResult)
        {
            mHttpCheckResult = mHttpResult;
            return true;
        }

        public UILoadSceneEx GetLoadingSceneEx()
        {
            return mLoadSceneEx;
        }

        public void OnSetLoadingScene()
        {
            mLoadSceneEx = GameUIManager.instance.GetWindow("load_scene_panel") as UILoadSceneEx;
        }

        public void GetRandomRoleName(int sex, int count)
        {
           // The client's gender code is converted before the HTTP request, for example client 0
           // becomes 1.
           sex = ConvertGenderToErating(sex);
           MsgClient.GetRandomRoleNameByHttp(sex, count);          
        }

        void UpdateGameState()
        {
            if (m_CurrentState == null)
            {
                return;
            }

            // Once in the main game no automatic transitions happen here; leaving it relies on
            // other calls to SetActiveState.
            if (m_CurrentState.GetStateType() == GameStateType.EMainGame)
            {
                return;
            }

            // Each trigger flag is cleared as it is used, so the transition fires once; the
            // ConfigReady flags stay set until Reset.
            if (SLGame.LoginEnd && SLGame.ConfigReadyCharSelect)
            {
                SLGame.LoginEnd = false;
                SetActiveState(GameStateType.EChrSelect);
                return;
            }

            if (SLGame.LoadScene && SLGame.ConfigReadyEnterMainGame)
            {
                SLGame.LoadScene = false;
                SetActiveState(GameStateType.EMainGame);
                return;
            }
        }

        /// <summary>
        /// Maps client gender to the Erating codes: 0 gives 1, 1 gives 2, and any other value gives
        /// 0.
        /// </summary>
        public int ConvertGenderToErating(int sex)
        {
            //java Erating 性别（0=未设置， 1=男, 2=女 ）
            if (sex == 0)
            {
                return 1;
            }
            else if (sex == 1)
            {
                return 2;
            }
            return 0;
        }

        /// <summary>
        /// Inverse of ConvertGenderToErating: 1 gives 0, 2 gives 1, and anything else, including 0
        /// (unset), gives 2.
        /// </summary>
        public int ConvertGenderToClient(int sex)
        {
            if (sex == 1)
            {
                return 0;
            }
            else if (sex == 2)
            {
                return 1;
            }
            return 2;
        }
    }
