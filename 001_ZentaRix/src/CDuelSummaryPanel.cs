/*
 * Shows the result screen of a one-on-one PvP duel: win, lose or draw banners, each side's name,
 * level, combat power and portrait, plus a sound and an effect. Awake looks up the child widgets
 * once. OnShow, in a PvP dungeon, resets a 60-second countdown and calls FlushData2UI.
 * FlushData2UI reads the two PvPManager statics entries (index 0 winner, index 1 loser), sets the
 * banners through FlushSummaryState and the texts through FlushSummaryData, and OnShow then plays
 * the effect FlushSummaryState picked. The "my" widgets show the winner's entry when the current
 * user is the winner and the loser's entry otherwise. Leaving the dungeon happens when the
 * countdown ends in Update or when the close button is clicked after a guard delay.
 */
using System;
using UnityEngine;
using FenteDex;
using T3StringManager;

public class CDuelSummaryPanel : GameUIPanelBase
{
    #region private viaribles

    /// <summary>
    /// Widgets under playerinfo0 show the current user and those under playerinfo1 the opponent.
    /// Any of them stays null if its child is missing, so every write below checks it first.
    /// </summary>
    private ExUIRichLabel m_MyName;
    private ExUIRichLabel m_OtherName;
    private UILabel m_MyPower;
    private UILabel m_OtherPower;
    private UILabel m_MyLevel;
    private UILabel m_OtherLevel;

    private UILabel m_FixAward;

    private UISprite m_MyScoreChangeSp;
    private UISprite m_OtherScoreChangeSp;

    private UISprite m_MyHeadImg;
    private UISprite m_OtherHeadImg;

    /// <summary>
    /// Created at field initialization so Awake can bind the head sprite to it. OnRemove clears it
    /// and sets it to null, which is why FlushSummaryData checks it before use.
    /// </summary>
    private UIIconBaseEx m_MyHeadIconBase = new UIIconBaseEx();
    private UIIconBaseEx m_OtherHeadIconBase = new UIIconBaseEx();

    /// <summary>
    /// Looked up under Anchor/music. A win plays m_WinSound, while both a loss and a draw play
    /// m_LoseSound.
    /// </summary>
    UIPlaySound m_WinSound;
    UIPlaySound m_LoseSound;

    //结算窗口相关
    private UnityEngine.GameObject m_LoseWindow = null;
    /// <summary>
    /// Overall banners (m_WinGo, m_LoseWindow, m_PingGo) and per-side markers. FlushSummaryState
    /// turns on the set matching the outcome and turns off all the others.
    /// </summary>
    private UnityEngine.GameObject m_WinGo = null;
    private UnityEngine.GameObject m_PingGo = null;
    private UnityEngine.GameObject m_MyLose = null;
    private UnityEngine.GameObject m_MyWinGo = null;
    private UnityEngine.GameObject m_MyPingGo = null;
    private UnityEngine.GameObject m_OtherLose = null;
    private UnityEngine.GameObject m_OtherWinGo = null;
    private UnityEngine.GameObject m_OtherPingGo = null;
    /// <summary>
    /// Effect controls cached from the three banners. m_ShowEffect points at whichever one
    /// FlushSummaryState chose, and ShowEffect plays it.
    /// </summary>
    private UIEffectControl m_PlyaerWin = null;
    private UIEffectControl m_PlyaerPing = null;
    private UIEffectControl m_PlyaerLose = null;
    private UIEffectControl m_ShowEffect = null;
    /// <summary>
    /// Time.time at the last OnShow. OnClickCloseBtn ignores clicks until
    /// xyjClient.Setting.MeleeSummaryTime seconds have passed since then.
    /// </summary>
    private float mShowTime = 0;
    #endregion

    /// <summary>
    /// Seconds left before Update leaves the dungeon on its own. Reset to 60 only on the PvP path
    /// of OnShow.
    /// </summary>
    private float mLeftTime = 60.0f;
    /// <summary>
    /// Resolves every widget by child path once. Paths that are not found leave their fields null
    /// rather than failing. Child "l0" is the level label, "l1" the name and "l2" the power.
    /// </summary>
    void Awake()
    {
        var player = ObjectCommon.GetChild(gameObject, "Anchor/playerinfo0", false);
        var playerOther = ObjectCommon.GetChild(gameObject, "Anchor/playerinfo1", false);

        if (null != player)
        {
            m_MyName = ObjectCommon.GetChildExUIRichLabel(player, "l1");
            m_MyLevel = ObjectCommon.GetChildUILabel(player, "l0");
            m_MyPower = ObjectCommon.GetChildUILabel(player, "l2");
            m_MyHeadImg = ObjectCommon.GetChildUISprite(player, "head");
            m_MyHeadIconBase.SetSprite(m_MyHeadImg);

            m_MyLose = ObjectCommon.GetChild(player, "lose", false);
            m_MyWinGo = ObjectCommon.GetChild(player, "win", false);
            m_MyPingGo = ObjectCommon.GetChild(player, "ping", false);
        }

        if (null != playerOther)
        {
            m_OtherName = ObjectCommon.GetChildExUIRichLabel(playerOther, "l1");
            m_OtherLevel = ObjectCommon.GetChildUILabel(playerOther, "l0");
            m_OtherPower = ObjectCommon.GetChildUILabel(playerOther, "l2");
            m_OtherHeadImg = ObjectCommon.GetChildUISprite(playerOther, "head");
            m_OtherHeadIconBase.SetSprite(m_OtherHeadImg);

            m_OtherLose = ObjectCommon.GetChild(playerOther, "lose", false);
            m_OtherWinGo = ObjectCommon.GetChild(playerOther, "win", false);
            m_OtherPingGo = ObjectCommon.GetChild(playerOther, "ping", false);
        }

        //结算框父对象
        m_WinGo = ObjectCommon.GetChild(gameObject, "Anchor/win", false);
        // The three banners start hidden so that only the one FlushSummaryState enables becomes
        // visible.
        if(m_WinGo != null)
        {
            //默认是关闭的
            m_WinGo.SetActive(false);
            m_PlyaerWin = m_WinGo.GetComponent<UIEffectControl>();
        }

        m_LoseWindow = ObjectCommon.GetChild(gameObject, "Anchor/lose", false);
        if (null != m_LoseWindow)
        {
            //默认是关闭的
            m_LoseWindow.SetActive(false);
            m_PlyaerLose = m_LoseWindow.GetComponent<UIEffectControl>();
        }

        m_PingGo = ObjectCommon.GetChild(gameObject, "Anchor/ping", false);
        if (null != m_PingGo)
        {
            m_PingGo.SetActive(false);
            m_PlyaerPing = m_PingGo.GetComponent<UIEffectControl>();
        }

        var closebtn = ObjectCommon.GetChildUIButton(gameObject, "Anchor/Texture");

        if (null != closebtn)
        {
            // EventDelegate.Set replaces the button's existing onClick list, so repeated Awake
            // calls do not stack handlers.
            EventDelegate.Set(closebtn.onClick, OnClickCloseBtn);
        }

        var musicGo = ObjectCommon.GetChild(gameObject, "Anchor/music", false);
        if (musicGo != null)
        {
            m_WinSound = ObjectCommon.GetChildComponent<UIPlaySound>(musicGo, "win");
            m_LoseSound = ObjectCommon.GetChildComponent<UIPlaySound>(musicGo, "lose");
        }
    }

    /// <summary>
    /// Drops widget references and clears both head icon holders. After this, FlushSummaryData
    /// skips the portraits because the holders are null.
    /// </summary>
    public override void OnRemove()
    {
        m_MyName = null;
        m_OtherName = null;
        m_MyPower = null;
        m_OtherPower = null;
        m_LoseWindow = null;
        m_MyLose = null;
        m_MyWinGo = null;
        m_MyPingGo = null;
        m_OtherLose = null;
        m_OtherWinGo = null;
        m_OtherPingGo = null;
        m_PlyaerWin = null;
        m_PlyaerPing = null;
        m_PlyaerLose = null;
        m_ShowEffect = null;
        if (m_MyHeadIconBase != null)
        {
            m_MyHeadIconBase.Clear();
            m_MyHeadIconBase = null;
        }
        if (m_OtherHeadIconBase != null)
        {
            m_OtherHeadIconBase.Clear();
            m_OtherHeadIconBase = null;
        }
    }

    public override void OnClose()
    {
        
    }

    /// <summary>
    /// The PvP path resets the countdown, fills the UI and plays the effect, in that order.
    /// </summary>
    public override void OnShow(System.Object showParam = null)
    {
        // Recorded before the PvP check, so the close-button guard counts from every show,
        // including the non-PvP path.
        mShowTime = Time.time;

        // Outside PvP the panel fills nothing. It raises a GEShowWindow event carrying this
        // panel's name and returns, leaving mLeftTime unchanged.
        if(!Singleton<DungeonManager>.GetInstance().GetPvP())
        {
            ClientEvent clientEvent = Singleton<ClientEventManager>.GetInstance().AddEvent(Common.GameEventID.GEShowWindow);
            if (null != clientEvent)
            {
                clientEvent.AddParameter("juedou_summary_panel");
            }
            return;
        }

        mLeftTime = 60.0f;
        FlushData2UI();

        // Must run after FlushData2UI, since m_ShowEffect is assigned inside FlushSummaryState.
        ShowEffect();
    }

    /// <summary>
    /// Counts down every frame the component is active and leaves the dungeon when the count
    /// reaches zero.
    /// </summary>
    void Update()
    {
        mLeftTime -= Time.deltaTime;
        // The cast truncates toward zero, so the exit fires once mLeftTime falls below 1. For
        // example, 1.2 casts to 1 and waits, while 0.9 casts to 0 and leaves, about 59 seconds
        // after the reset.
        if ((int)mLeftTime <= 0)
        {
            Singleton<DungeonManager>.GetInstance().LeaveDungeon();
            Close();
        }
    }

    private void Close()
    {
        // Shared by the timeout and the close button, and always follows LeaveDungeon in both.
        GameUIManager.instance.CloseWindowToRollback("juedou_summary_panel");
    }

    void ShowEffect()
    {
        // Null if the banner had no UIEffectControl or FlushSummaryState returned before choosing
        // one. In that case nothing plays.
        if(m_ShowEffect != null)
        {
            m_ShowEffect.OnShow();
        }
    }

    /// <summary>
    /// Picks the outcome and toggles the banners and markers to match. It also sets m_ShowEffect
    /// and plays the matching sound. It returns without changes if either statics entry or the
    /// current user is missing.
    /// </summary>
    void FlushSummaryState(DungeonPvPStatics vitorStatics, DungeonPvPStatics failureStatics)
    {
        if (vitorStatics == null || failureStatics == null)
        {
            return;
        }

        //当前用户
        UserEntity currentUser = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (null == currentUser)
        {
            return;
        }

        // A draw is decided by PvPManager, not by the statics. A draw turns on all three "ping"
        // objects, hides every win and lose object, and plays the lose sound.
        if(Singleton<PvPManager>.GetInstance().PvPIsDraw())
        {
            //平局
            m_ShowEffect = m_PlyaerPing;
            if(m_PingGo != null)
            {
                m_PingGo.SetActive(true);
            }
            if(m_MyPingGo != null)
            {
                m_MyPingGo.SetActive(true);
            }
            if (m_OtherPingGo != null)
            {
                m_OtherPingGo.SetActive(true);
            }

            //总的胜利
            if(m_WinGo != null)
            {
                m_WinGo.SetActive(false);
            }
            //自己
            if (m_MyWinGo != null)
            {
                m_MyWinGo.SetActive(false);
            }
            //对面的人员
            if (m_OtherWinGo != null)
            {
                m_OtherWinGo.SetActive(false);
            }

            //总的失败
            if (m_LoseWindow != null)
            {
                m_LoseWindow.SetActive(false);
            }
            //自己
            if (m_MyLose != null)
            {
                m_MyLose.SetActive(false);
            }
            //对方
            if (m_OtherLose != null)
            {
                m_OtherLose.SetActive(false);
            }

            //声音
            if(m_LoseSound != null)
            {
                m_LoseSound.Play();
            }
        }
        else
        {
            //平局
            if (m_PingGo != null)
            {
                m_PingGo.SetActive(false);
            }

            if (m_MyPingGo != null)
            {
                m_MyPingGo.SetActive(false);
            }

            if (m_OtherPingGo != null)
            {
                m_OtherPingGo.SetActive(false);
            }
            //判定输赢
            if (currentUser.GetDatasetId() == vitorStatics.mPlayerDataSetId)
            {
                //当前玩家是胜利者
                m_ShowEffect = m_PlyaerWin;
                //总的胜利
                if (m_WinGo != null)
                {
                    m_WinGo.SetActive(true);
                }
                //自己
                if (m_MyWinGo != null)
                {
                    m_MyWinGo.SetActive(true);
                }
                //对面的人员
                if (m_OtherWinGo != null)
                {
                    m_OtherWinGo.SetActive(false);
                }

                //总的失败
                if (m_LoseWindow != null)
                {
                    m_LoseWindow.SetActive(false);
                }
                //自己
                if (m_MyLose != null)
                {
                    m_MyLose.SetActive(false);
                }
                //对方
                if (m_OtherLose != null)
                {
                    // On a win the opponent shows the lose marker, so the pair reads as my-win /
                    // other-lose. The else branch below inverts every toggle.
                    m_OtherLose.SetActive(true);
                }

                //声音
                if(m_WinSound != null)
                {
                    m_WinSound.Play();
                }
            }
            else
            {
                //当前玩家是失败者
                m_ShowEffect = m_PlyaerLose;
                //总的胜利
                if (m_WinGo != null)
                {
                    m_WinGo.SetActive(false);
                }
                //自己
                if (m_MyWinGo != null)
                {
                    m_MyWinGo.SetActive(false);
                }
                //对面的人员
                if (m_OtherWinGo != null)
                {
                    m_OtherWinGo.SetActive(true);
                }

                //总的失败
                if (m_LoseWindow != null)
                {
                    m_LoseWindow.SetActive(true);
                }
                //自己
                if (m_MyLose != null)
                {
                    m_MyLose.SetActive(true);
                }
                //对方
                if (m_OtherLose != null)
                {
                    m_OtherLose.SetActive(false);
                }

                //声音
                if(m_LoseSound != null)
                {
                    m_LoseSound.Play();
                }
            }
        }
    }

    /// <summary>
    /// 填充结算信息
    /// </summary>
    /// <param name="vitorStatics"></param>
    /// <param name="failureStatics"></param>
    void FlushSummaryData(DungeonPvPStatics vitorStatics, DungeonPvPStatics failureStatics, PlayerEntity pVic, PlayerEntity pFail)
    {
        // Buffers that GetHeadIcon fills by ref. If GetHeadIcon is never called, they stay empty
        // and are not used.
        string victoryAvatarAtlas = string.Empty;
        string victoryAvatarName = string.Empty;
        string failureAvatarAtlas = string.Empty;
        string failureAvatarName = string.Empty;

        //数据异常
        if (vitorStatics == null || failureStatics == null)
        {
            return;
        }

        //当前用户
        UserEntity currentUser = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if(currentUser == null)
        {
            return;
        }

        //判定输赢
        if (currentUser.GetDatasetId() == vitorStatics.mPlayerDataSetId)
        {
            #region //当前玩家是胜利者
            string StrVic = string.Empty;
            String temp1 = string.Empty;
            // An empty name falls back to the static "victor" string. Otherwise the name gets a
            // camp prefix, built by formatting "SSCampNameHeadEx" with the camp number and a
            // localized camp label.
            if (string.IsNullOrEmpty(vitorStatics.mPlayerName))
            {
                StrVic = StringManagerParser.instance().GetStaticStringVal("victor");
            }
            else
            {
                // The camp label's string key is the ESSCampType member name, produced by casting
                // mPlayerCamp to the enum and calling ToString.
                temp1 = string.Format(StringManagerParser.instance().GetStaticStringVal("SSCampNameHeadEx"),
                                        vitorStatics.mPlayerCamp,
                                        StringManagerParser.instance().GetStaticStringVal(((Common.ESSCampType)vitorStatics.mPlayerCamp).ToString()));
                StrVic = string.Format("{0}{1}", temp1, vitorStatics.mPlayerName);
            }

            if (null != m_MyName)
            {
                m_MyName.text = StrVic;
            }

            if(m_MyHeadIconBase != null)
            {
                // A null pVic means the winner was not found as a PlayerEntity. The default PvP
                // head atlas and icon from xyjClient.Setting are used instead.
                if (pVic != null)
                {
                    pVic.GetHeadIcon(ref victoryAvatarAtlas, ref victoryAvatarName);
                    m_MyHeadIconBase.SetIcon(victoryAvatarAtlas, victoryAvatarName, DefaultIconType.DIT_Item);
                }
                else
                {
                    m_MyHeadIconBase.SetIcon(xyjClient.Setting.DefaultPvPHeadAtlas, xyjClient.Setting.DefaultPvPHeadIcon, DefaultIconType.DIT_Item);
                }
            }


            if(m_OtherHeadIconBase != null)
            {
                if (pFail != null)
                {
                    pFail.GetHeadIcon(ref failureAvatarAtlas, ref failureAvatarName);
                    m_OtherHeadIconBase.SetIcon(failureAvatarAtlas, failureAvatarName, DefaultIconType.DIT_Item);
                }
                else
                {
                    m_OtherHeadIconBase.SetIcon(xyjClient.Setting.DefaultPvPHeadAtlas, xyjClient.Setting.DefaultPvPHeadIcon, DefaultIconType.DIT_Item);
                }
            }

            if (null != m_MyPower)
            {
                m_MyPower.text = StringManagerParser.instance().GetStaticStringVal("LBD_CombatPower") + vitorStatics.mPlayerBattleScore.ToString();
                // The winner's power is colored green whether or not the match was a draw.
                if (Singleton<PvPManager>.GetInstance().PvPIsDraw())
                {
                    m_MyPower.color = Color.green;
                }
                else
                {
                    m_MyPower.color = Color.green;
                }
            }

            if (null != m_MyLevel)
            {
                m_MyLevel.text = vitorStatics.mPlayerLevel.ToString();
            }

            string StrFai = string.Empty;
            if (string.IsNullOrEmpty(failureStatics.mPlayerName))
            {
                StrFai = StringManagerParser.instance().GetStaticStringVal("failer");
            }
            else
            {
                temp1 = string.Format(StringManagerParser.instance().GetStaticStringVal("SSCampNameHeadEx"),
                                        failureStatics.mPlayerCamp,
                                        StringManagerParser.instance().GetStaticStringVal(((Common.ESSCampType)failureStatics.mPlayerCamp).ToString()));
                StrFai = string.Format("{0}{1}", temp1, failureStatics.mPlayerName);
            }

            if (null != m_OtherName)
            {
                m_OtherName.text = StrFai;
            }

            if (null != m_OtherPower)
            {
                m_OtherPower.text = StringManagerParser.instance().GetStaticStringVal("LBD_CombatPower") + failureStatics.mPlayerBattleScore.ToString();
                // The loser's power turns red unless PvPManager reports a draw, in which case it
                // is green like the winner's.
                if(Singleton<PvPManager>.GetInstance().PvPIsDraw())
                {
                    m_OtherPower.color = Color.green;
                }
                else
                {
                    m_OtherPower.color = Color.red;
                }
            }
            if (null != m_OtherLevel)
            {
                string level3 = failureStatics.mPlayerLevel.ToString();
                m_OtherLevel.text = level3;
            }
            #endregion
        }
        else
        {
            #region //当前玩家是失败者
            // Mirrors the winner branch with the sides swapped. The winner's name, power and level
            // go to the "other" widgets, and the loser's go to "my".
            string StrVic = string.Empty;
            String temp1 = string.Empty;
            if (string.IsNullOrEmpty(vitorStatics.mPlayerName))
            {
                StrVic = StringManagerParser.instance().GetStaticStringVal("victor");
            }
            else
            {
                temp1 = string.Format(StringManagerParser.instance().GetStaticStringVal("SSCampNameHeadEx"),
                                        vitorStatics.mPlayerCamp,
                                        StringManagerParser.instance().GetStaticStringVal(((Common.ESSCampType)vitorStatics.mPlayerCamp).ToString()));
                StrVic = string.Format("{0}{1}", temp1, vitorStatics.mPlayerName);
            }

            if (null != m_OtherName)
            {
                m_OtherName.text = StrVic;
            }

            if (null != m_OtherPower)
            {
                m_OtherPower.text = StringManagerParser.instance().GetStaticStringVal("LBD_CombatPower") + vitorStatics.mPlayerBattleScore.ToString();
                if (Singleton<PvPManager>.GetInstance().PvPIsDraw())
                {
                    m_OtherPower.color = Color.green;
                }
                else
                {
                    m_OtherPower.color = Color.green;
                }
            }

            if (null != m_OtherLevel)
            {
                m_OtherLevel.text = vitorStatics.mPlayerLevel.ToString();
            }

            string StrFai = string.Empty;
            if (string.IsNullOrEmpty(failureStatics.mPlayerName))
            {
                StrFai = StringManagerParser.instance().GetStaticStringVal("failer");
            }
            else
            {
                temp1 = string.Format(StringManagerParser.instance().GetStaticStringVal("SSCampNameHeadEx"),
                                        failureStatics.mPlayerCamp,
                                        StringManagerParser.instance().GetStaticStringVal(((Common.ESSCampType)failureStatics.mPlayerCamp).ToString()));
                StrFai = string.Format("{0}{1}", temp1, failureStatics.mPlayerName);
            }

            if (null != m_MyName)
            {
                m_MyName.text = StrFai;
            }

            if (null != m_MyPower)
            {
                m_MyPower.text = StringManagerParser.instance().GetStaticStringVal("LBD_CombatPower") + failureStatics.mPlayerBattleScore.ToString();
                if (Singleton<PvPManager>.GetInstance().PvPIsDraw())
                {
                    m_MyPower.color = Color.green;
                }
                else
                {
                    m_MyPower.color = Color.red;
                }
            }
            if (null != m_MyLevel)
            {
                m_MyLevel.text = failureStatics.mPlayerLevel.ToString();
            }

            // Portraits are set only when both entities and both icon holders exist, and there is
            // no default-icon fallback here. The "victory" buffers receive pFail's icon for the
            // "my" portrait, and the "failure" buffers receive pVic's icon for the other.
            if(pVic != null && m_MyHeadIconBase != null && pFail != null && m_OtherHeadIconBase != null)
            {
                pFail.GetHeadIcon(ref victoryAvatarAtlas, ref victoryAvatarName);
                m_MyHeadIconBase.SetIcon(victoryAvatarAtlas, victoryAvatarName, DefaultIconType.DIT_Item);

                pVic.GetHeadIcon(ref failureAvatarAtlas, ref failureAvatarName);
                m_OtherHeadIconBase.SetIcon(failureAvatarAtlas, failureAvatarName, DefaultIconType.DIT_Item);
            }
            #endregion
        }
    }

    void FlushData2UI()
    {
        //1.玩家基本信息
        #region //玩家基本信息
        DungeonPvPStatics vitorStatics = Singleton<PvPManager>.GetInstance().mPvPStatics[0];
        // Index 0 of mPvPStatics is the winner and index 1 the loser. The whole fill is skipped if
        // either entry is null.
        DungeonPvPStatics failureStatics = Singleton<PvPManager>.GetInstance().mPvPStatics[1];

        if(vitorStatics == null || failureStatics == null)
        {
            return;
        }

        EntityCL victorEntity = Singleton<EntityManager>.GetInstance().GetEntityByDatasetId(vitorStatics.mPlayerDataSetId);
        // Reads mPvPStatics[1] again, which is the same entry as failureStatics.
        EntityCL failureEntity = Singleton<EntityManager>.GetInstance().GetEntityByDatasetId(Singleton<PvPManager>.GetInstance().mPvPStatics[1].mPlayerDataSetId);

        // The as casts yield null when the dataset id finds no entity or a non-player one.
        // FlushSummaryData then uses default icons (winner branch) or leaves the portraits as they
        // were (loser branch).
        PlayerEntity pVictory = victorEntity as PlayerEntity;
        PlayerEntity pFailure = failureEntity as PlayerEntity;
        #endregion

        //2.输赢标识
        #region //输赢标识
        FlushSummaryState(vitorStatics, failureStatics);
        #endregion

        //3.保存的玩家的名字
        #region //保存的玩家的名字
        FlushSummaryData(vitorStatics, failureStatics, pVictory, pFailure);
        #endregion
    }

    #region PrivateCallBack
    /// <summary>
    /// Ignores clicks earlier than MeleeSummaryTime seconds after OnShow. For example, with a
    /// 2-second setting and a show at time 10.0, a click at 11.5 is dropped and a click at 12.0
    /// leaves the dungeon and closes.
    /// </summary>
    void OnClickCloseBtn()
    {
        // 防止用户连续快速点击两次，导致回滚窗口不是自己预期的结果
        if (Time.time - mShowTime < xyjClient.Setting.MeleeSummaryTime)
        {
            return;
        }

        Singleton<DungeonManager>.GetInstance().LeaveDungeon();
        Close();
    }
    #endregion
}
