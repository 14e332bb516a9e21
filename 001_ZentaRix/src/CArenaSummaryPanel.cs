/*
 * Shows the result of a two-player PvP dungeon: a result banner, each side's name, level, combat
 * power, score, honor and head icon, and a sound, and then leaves the dungeon. OnShow has two
 * paths. Outside PvP it only raises a GEShowWindow event. In PvP it resets a 60-second countdown
 * and calls FlushData2UI, which reads the two PvPManager statistics entries and resolves their
 * player entities. FlushSummaryState must run before ShowEffect, because it picks the effect that
 * ShowEffect plays. FlushSummaryData keeps the local user's numbers in the "my" slot. The dungeon
 * is left when Update's countdown runs out, or when the backdrop is clicked once
 * Setting.MeleeSummaryTime has passed.
 */
using System.Text;
using UnityEngine;
using Common;
using FenteDex;
using T3Sheets;
using T3StringManager;
using static xyjClient;

/// <summary>
/// The "my" fields belong to the Anchor/playerinfo0 slot and the "Other" fields to
/// Anchor/playerinfo1. Which player's numbers go into each slot is decided per match in
/// FlushSummaryData.
/// </summary>
public class CArenaSummaryPanel : GameUIPanelBase
{
    private ExUIRichLabel m_MyName;
    private ExUIRichLabel m_OtherName;
    private UILabel m_MyPower;
    private UILabel m_OtherPower;
    private UILabel m_MyGetScore;
    private UILabel m_OtherGetScore;
    private UILabel m_MyGetHonor;
    private UILabel m_OtherGetHonor;
    private UILabel m_MyLevel;
    private UILabel m_OtherLevel;
    private UILabel m_FixAward;
    private UISprite m_MyScoreChangeSp;
    private UISprite m_OtherScoreChangeSp;
    /// <summary>
    /// Both helpers are created with the panel and bound to their head sprites in Awake. OnRemove
    /// clears and nulls them, after which the icon code in FlushSummaryData skips them.
    /// </summary>
    private UIIconBaseEx m_MyHeadIconBase = new UIIconBaseEx();
    private UIIconBaseEx m_OtherHeadIconBase = new UIIconBaseEx();
    private UISprite m_MyHeadImg = null;
    private UISprite m_OtherHeadImg = null;
    //judge sound
    private UIPlaySound m_WinSound;
    private UIPlaySound m_LoseSound;

    /// <summary>
    /// Seconds left before Update leaves the dungeon on its own. OnShow resets it to 60 only on the
    /// PvP path; on the other path it keeps its current value.
    /// </summary>
    private float mLeftTime = 60;

    /// <summary>
    /// lose Go
    /// </summary>
    GameObject m_LoseWindow = null;
    /// <summary>
    /// Full-panel result banners under Anchor. Awake hides all three, and FlushSummaryState shows
    /// exactly the one that matches the outcome.
    /// </summary>
    GameObject m_WinGo = null;
    GameObject m_PingGo = null;

    /// <summary>
    /// Per-slot result marks. For a win or a loss the two slots get opposite marks; for a draw both
    /// slots show the ping mark.
    /// </summary>
    GameObject m_MyLose = null;
    GameObject m_MyWinGo = null;
    GameObject m_MyPingGo = null;

    GameObject m_OtherLose = null;
    GameObject m_OtherWinGo = null;
    GameObject m_OtherPingGo = null;

    /// <summary>
    /// effect
    /// </summary>
    UIEffectControl m_PlyaerWin = null;
    UIEffectControl m_PlyaerPing = null;
    UIEffectControl m_PlyaerLose = null;
    /// <summary>
    /// Set by FlushSummaryState to one of the three banner effects and played by ShowEffect. It
    /// stays null if the matching banner has no UIEffectControl.
    /// </summary>
    UIEffectControl m_ShowEffect = null;
    //showTime
    private float mShowTime = 0;
    /// <summary>
    /// Looks up every widget by child path once. A missing child leaves its field null, which is
    /// why every later use is null-checked. The banners are hidden here so that nothing shows until
    /// FlushSummaryState picks one.
    /// </summary>
    private void Awake()
    {
        //Parse
        GameObject MyObj = ObjectCommon.GetChild(this.gameObject, "Anchor/playerinfo0", false);
        GameObject OtherObj = ObjectCommon.GetChild(this.gameObject, "Anchor/playerinfo1", false);
        // If the playerinfo0 slot is absent, all "my" widgets stay null and the head helper never
        // gets a sprite.
        if (null != MyObj)
        {
            m_MyName = ObjectCommon.GetChildExUIRichLabel(MyObj, "l1");
            m_MyLevel = ObjectCommon.GetChildUILabel(MyObj, "l0");
            m_MyPower = ObjectCommon.GetChildUILabel(MyObj, "l2");
            m_MyGetScore = ObjectCommon.GetChildUILabel(MyObj, "l3");
            m_MyGetHonor = ObjectCommon.GetChildUILabel(MyObj, "l4");
            m_MyHeadImg = ObjectCommon.GetChildUISprite(MyObj, "head");
            // Binds the icon helper to the head sprite, so later SetIcon calls draw into it.
            m_MyHeadIconBase.SetSprite(m_MyHeadImg);
            m_MyLose = ObjectCommon.GetChild(MyObj, "lose", false);
            m_MyWinGo = ObjectCommon.GetChild(MyObj, "win", false);
            m_MyPingGo = ObjectCommon.GetChild(MyObj, "ping", false);
        }

        if (null != OtherObj)
        {
            m_OtherName = ObjectCommon.GetChildExUIRichLabel(OtherObj, "l1");
            m_OtherLevel = ObjectCommon.GetChildUILabel(OtherObj, "l0");
            m_OtherPower = ObjectCommon.GetChildUILabel(OtherObj, "l2");
            m_OtherGetScore = ObjectCommon.GetChildUILabel(OtherObj, "l3");
            m_OtherGetHonor = ObjectCommon.GetChildUILabel(OtherObj, "l4");
            m_OtherHeadImg = ObjectCommon.GetChildUISprite(OtherObj, "head");
            m_OtherHeadIconBase.SetSprite(m_OtherHeadImg);
            m_OtherLose = ObjectCommon.GetChild(OtherObj, "lose", false);
            m_OtherWinGo = ObjectCommon.GetChild(OtherObj, "win", false);
            m_OtherPingGo = ObjectCommon.GetChild(OtherObj, "ping", false);
        }

        //win lose ping object
        m_WinGo = ObjectCommon.GetChild(this.gameObject, "Anchor/win",false);
        if (m_WinGo != null)
        {
            m_WinGo.SetActive(false);
            m_PlyaerWin = m_WinGo.GetComponent<UIEffectControl>();
        }
        m_LoseWindow = ObjectCommon.GetChild(this.gameObject, "Anchor/lose", false);
        if (null != m_LoseWindow)
        {
            m_LoseWindow.SetActive(false);
            m_PlyaerLose = m_LoseWindow.GetComponent<UIEffectControl>();
        }
        m_PingGo = ObjectCommon.GetChild(this.gameObject, "Anchor/ping", false);
        if (null != m_PingGo)
        {
            m_PingGo.SetActive(false);
            m_PlyaerPing = m_PingGo.GetComponent<UIEffectControl>();
        }
        // The Anchor/Texture button acts as the close control and goes through the delay check in
        // OnClickCloseBtn.
        var uiBtn = ObjectCommon.GetChildUIButton(this.gameObject, "Anchor/Texture");
        if (null != uiBtn)
        {
            EventDelegate.Set(uiBtn.onClick, this.OnClickCloseBtn);
        }
        // The win and lose sounds live under Anchor/music. If that node is missing, both stay null
        // and no sound plays.
        var msObj = ObjectCommon.GetChild(this.gameObject, "Anchor/music", false);
        if (msObj != null)
        {
            m_WinSound = ObjectCommon.GetChildComponent<UIPlaySound>(msObj, "win");
            m_LoseSound = ObjectCommon.GetChildComponent<UIPlaySound>(msObj, "lose");
        }
    }
    /// <summary>
    /// Drops the widget references and clears both head icon helpers. Once the helpers are null,
    /// the icon branches in FlushSummaryData no longer draw.
    /// </summary>
    public override void OnRemove()
    {
        m_MyName = null;
        m_OtherName = null;
        m_MyPower = null;
        m_OtherPower = null;
        m_MyGetScore = null;
        m_OtherGetScore = null;
        m_MyGetHonor = null;
        m_OtherGetHonor = null;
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
    public override void OnShow(object showParam = null)
    {
        // The show time is recorded first, so the close delay counts from every showing, including
        // one that returns early.
        mShowTime = Time.time;
        // Outside PvP the panel does not fill itself. It queues a GEShowWindow event naming this
        // window and returns without resetting the countdown or touching any widget.
        if (!Singleton<DungeonManager>.GetInstance().GetPvP())
        {
            var ev = Singleton<ClientEventManager>.GetInstance().AddEvent(GameEventID.GEShowWindow);
            if (ev != null)
                ev.AddParameter("arena_summary_panel1");
            return;
        }
        else
            mLeftTime = 60f;
        // Order matters here. FlushData2UI runs FlushSummaryState, which sets m_ShowEffect, and
        // only after that can ShowEffect play the matching banner effect.
        FlushData2UI();
        ShowEffect();
    }
    /// <summary>
    /// Counts down every frame while the panel is active. The int cast truncates toward zero, so
    /// the dungeon is left once less than one second remains. For example, starting from 60 at
    /// show, about 59 seconds later a value of 0.98 becomes 0 and triggers the leave.
    /// </summary>
    void Update()
    {
        mLeftTime -= Time.deltaTime;
        if ((int)mLeftTime <= 0)
        {
            Singleton<DungeonManager>.GetInstance().LeaveDungeon();
            Close();
        }
    }
    private void Close()
    {
        // Closes through the UI manager's rollback path, using the same window name as the
        // GEShowWindow event raised in OnShow.
        GameUIManager.instance.CloseWindowToRollback("arena_summary_panel1");
    }
    void ShowEffect()
    {


        // m_ShowEffect is null when no outcome was resolved or the chosen banner lacked the effect
        // component. In that case nothing plays.
        if (m_ShowEffect != null)
        {
            m_ShowEffect.OnShow();
        }
    }

    /// <summary>
    /// Builds camp icon text by formatting the SSCampIcon string with the camp number. Only values
    /// from 1 through SSCT_MAX minus 1 are formatted; zero, negatives and anything at or above
    /// SSCT_MAX return an empty string.
    /// </summary>
    private string GetCampName( int campty)
    {
        if( campty <= 0 || campty >=(int) ESSCampType.SSCT_MAX)
            return string.Empty;
        var sb = new System.Text.StringBuilder();
        sb.AppendFormat(StringManagerParser.instance().GetStaticStringVal("SSCampIcon"), campty.ToString());
        return sb.ToString();
    }

    /// <summary>
    /// Decides the outcome from the local user's point of view. It is a draw if PvPManager reports
    /// one; otherwise it is a win when the local user's dataset id equals the victor entry's, and a
    /// loss otherwise. Each branch sets every banner and slot mark explicitly, so marks from an
    /// earlier showing are overwritten. Each branch also picks the banner effect and plays a sound.
    /// Nothing changes when either statistics entry or the local user entity is missing.
    /// </summary>
    private void FlushSummaryState(DungeonPvPStatics vitorStatics, DungeonPvPStatics failureStatics)
    {
        if (vitorStatics == null || failureStatics == null)
            return;
        UserEntity myUserEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (myUserEntity == null)
            return;
        if (Singleton<PvPManager>.GetInstance().PvPIsDraw())
        {
            m_ShowEffect = m_PlyaerPing;
            if (m_PingGo != null)
                m_PingGo.SetActive(true);
            if (m_MyPingGo != null)
                m_MyPingGo.SetActive(true);
            if (m_OtherPingGo != null)
                m_OtherPingGo.SetActive(true);
            if (m_WinGo != null)
                m_WinGo.SetActive(false);
            if (m_MyWinGo != null)
                m_MyWinGo.SetActive(false);
            if (m_OtherWinGo != null)
                m_OtherWinGo.SetActive(false);
            if (m_LoseWindow != null)
                m_LoseWindow.SetActive(false);
            if (m_MyLose != null)
                m_MyLose.SetActive(false);
            if (m_OtherLose != null)
                m_OtherLose.SetActive(false);
            // A draw plays the lose sound, since the panel holds only win and lose sound fields.
            if (m_LoseSound != null)
                m_LoseSound.Play();
        }
        else
        {
            if (m_PingGo != null)
                m_PingGo.SetActive(false);
            if (m_MyPingGo != null)
                m_MyPingGo.SetActive(false);
            if (m_OtherPingGo != null)
                m_OtherPingGo.SetActive(false);
            // Any local dataset id other than the victor entry's falls into the loss branch below.
            if (myUserEntity.GetDatasetId() == vitorStatics.mPlayerDataSetId)
            {
                m_ShowEffect = m_PlyaerWin;
                if (m_WinGo != null)
                    m_WinGo.SetActive(true);
                if (m_MyWinGo != null)
                    m_MyWinGo.SetActive(true);
                if (m_OtherWinGo != null)
                    m_OtherWinGo.SetActive(false);
                if (m_LoseWindow != null)
                    m_LoseWindow.SetActive(false);
                if (m_MyLose != null)
                    m_MyLose.SetActive(false);
                if (m_OtherLose != null)
                    m_OtherLose.SetActive(true);
                if (m_WinSound != null)
                    m_WinSound.Play();
            }
            else
            {
                // In a loss, the local slot gets the lose mark and the opponent slot gets the win
                // mark.
                m_ShowEffect = m_PlyaerLose;
                if (m_WinGo != null)
                    m_WinGo.SetActive(false);
                if (m_MyWinGo != null)
                    m_MyWinGo.SetActive(false);
                if (m_OtherWinGo != null)
                    m_OtherWinGo.SetActive(true);
                if (m_LoseWindow != null)
                {
                    m_LoseWindow.SetActive(true);
                }
                if (m_MyLose != null)
                    m_MyLose.SetActive(true);
                if (m_OtherLose != null)
                    m_OtherLose.SetActive(false);
                if (m_LoseSound != null)
                    m_LoseSound.Play();
            }
        }
    }

    /// <summary>
    /// Fills both slots with names, levels, power, score and honor, keeping the local user in the
    /// "my" slot. When the local user is the victor, the victor entry goes to "my" and the failure
    /// entry to "Other"; otherwise the two are swapped. Head icons come from the resolved player
    /// entities. The method returns early, leaving the earlier text in place, when a statistics
    /// entry or the local user entity is missing.
    /// </summary>
    void FlushSummaryData(DungeonPvPStatics vitorStatics, DungeonPvPStatics failureStatics, PlayerEntity pVic, PlayerEntity pFail)
    {
        string sMyHeadAtlas = string.Empty;
        string sMyHeadIcon = string.Empty;

        string sOtherHeadAtlas = string.Empty;
        string sOtherHeadIcon = string.Empty;
        if (vitorStatics == null || failureStatics == null)
            return;
        UserEntity myUserEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (myUserEntity == null)
            return;
        if (myUserEntity.GetDatasetId() == vitorStatics.mPlayerDataSetId)
        {
            string playerName = string.Empty;
            string sCamp = string.Empty;
            // A nameless entry falls back to the localized "victor" string. Otherwise the name is
            // prefixed with a camp header built from SSCampNameHeadEx, the camp number, and the
            // localized text keyed by the camp enum's name.
            if (string.IsNullOrEmpty(vitorStatics.mPlayerName))
            {
                playerName = StringManagerParser.instance().GetStaticStringVal("victor");
            }
            else
            {
                // For example, with camp value 2 the header format receives 2 and the string
                // looked up under the name of ESSCampType value 2. The player name is then
                // appended directly after the header.
                sCamp = string.Format(StringManagerParser.instance().GetStaticStringVal("SSCampNameHeadEx"), vitorStatics.mPlayerCamp, StringManagerParser.instance().GetStaticStringVal(((ESSCampType)vitorStatics.mPlayerCamp).ToString()));
                playerName =string.Format("{0}{1}",sCamp, vitorStatics.mPlayerName);
            }
            if (null != m_MyName)
            {
                m_MyName.text = playerName;
            }
            if (m_MyHeadIconBase != null)
            {
                // If the victor entity was not found on this client, the default PvP head is shown
                // instead.
                if (pVic != null)
                {
                    pVic.GetHeadIcon(ref sMyHeadAtlas, ref sMyHeadIcon);
                    m_MyHeadIconBase.SetIcon(sMyHeadAtlas, sMyHeadIcon, DefaultIconType.DIT_Item);
                }
                else
                    m_MyHeadIconBase.SetIcon(Setting.DefaultPvPHeadAtlas, Setting.DefaultPvPHeadIcon, DefaultIconType.DIT_Item);
            }
            if (m_OtherHeadIconBase != null)
            {
                if (pFail != null)
                {
                    pFail.GetHeadIcon(ref sOtherHeadAtlas, ref sOtherHeadIcon);
                    m_OtherHeadIconBase.SetIcon(sOtherHeadAtlas, sOtherHeadIcon, DefaultIconType.DIT_Item);
                }
                else
                    m_OtherHeadIconBase.SetIcon(Setting.DefaultPvPHeadAtlas, Setting.DefaultPvPHeadIcon, DefaultIconType.DIT_Item);
            }
            // All four labels must exist, or none of this slot's numbers are written.
            if (null != m_MyPower && null != m_MyGetScore && null != m_MyGetHonor && null != m_MyLevel)
            {
                // The power text is the localized LBD_CombatPower label with the battle score
                // appended directly after it.
                m_MyPower.text = string.Format("{0}{1}", StringManagerParser.instance().GetStaticStringVal("LBD_CombatPower"), vitorStatics.mPlayerBattleScore);
                m_MyGetScore.text = vitorStatics.mPvPScore.ToString();
                m_MyGetHonor.text = vitorStatics.mPvPHonor.ToString();
                m_MyLevel.text = vitorStatics.mPlayerLevel.ToString();
                if (Singleton<PvPManager>.GetInstance().PvPIsDraw())
                {
                    m_MyPower.color = Color.green;
                    m_MyGetScore.color = Color.green;
                    m_MyGetHonor.color = Color.green;
                }
                else
                {
                    m_MyPower.color = Color.green;
                    m_MyGetScore.color = Color.green;
                    m_MyGetHonor.color = Color.green;
                }
            }
            // The failure entry falls back to the localized "failer" string; otherwise it gets the
            // same camp prefix as the victor.
            if (string.IsNullOrEmpty(failureStatics.mPlayerName))
            {
                playerName = StringManagerParser.instance().GetStaticStringVal("failer");
            }
            else
            {
                sCamp = string.Format(StringManagerParser.instance().GetStaticStringVal("SSCampNameHeadEx"), failureStatics.mPlayerCamp, StringManagerParser.instance().GetStaticStringVal(((ESSCampType)failureStatics.mPlayerCamp).ToString()));
                playerName = string.Format("{0}{1}",sCamp, failureStatics.mPlayerName);
            }
            if (null != m_OtherName)
            {
                m_OtherName.text = playerName;
            }
            if (null != m_OtherPower && null != m_OtherGetScore && null != m_OtherGetHonor && null != m_OtherLevel)
            {
                m_OtherPower.text = string.Format("{0}{1}", StringManagerParser.instance().GetStaticStringVal("LBD_CombatPower"), failureStatics.mPlayerBattleScore);
                m_OtherGetScore.text = failureStatics.mPvPScore.ToString();
                m_OtherGetHonor.text = failureStatics.mPvPHonor.ToString();
                string sLevel = failureStatics.mPlayerLevel.ToString();
                m_OtherLevel.text = sLevel;
                // In the local-win branch, the opponent's numbers turn red unless the match is a
                // draw.
                if (Singleton<PvPManager>.GetInstance().PvPIsDraw())
                {
                    m_OtherPower.color = Color.green;
                    m_OtherGetScore.color = Color.green;
                    m_OtherGetHonor.color = Color.green;
                }
                else
                {
                    m_OtherPower.color = Color.red;
                    m_OtherGetScore.color = Color.red;
                    m_OtherGetHonor.color = Color.red;
                }
            }

        }
        else
        {
            // In the loss branch, the victor entry fills the Other slot and the failure entry
            // fills the "my" slot.
            string playerName = string.Empty;
            string sCamp = string.Empty;
            if (string.IsNullOrEmpty(vitorStatics.mPlayerName))
            {
                playerName = StringManagerParser.instance().GetStaticStringVal("victor");
            }
            else
            {
                sCamp = string.Format(StringManagerParser.instance().GetStaticStringVal("SSCampNameHeadEx"), vitorStatics.mPlayerCamp, StringManagerParser.instance().GetStaticStringVal(((ESSCampType)vitorStatics.mPlayerCamp).ToString()));
                playerName =string.Format("{0}{1}" , sCamp,vitorStatics.mPlayerName);
            }
            if (null != m_OtherName)
            {
                m_OtherName.text =  playerName ;
            }
            if (null != m_OtherPower && null != m_OtherGetScore && null != m_OtherGetScore && null != m_OtherLevel)
            {
                m_OtherPower.text = string.Format("{0}{1}", StringManagerParser.instance().GetStaticStringVal("LBD_CombatPower"), vitorStatics.mPlayerBattleScore);
                m_OtherGetScore.text = vitorStatics.mPvPScore.ToString();
                m_OtherGetHonor.text = vitorStatics.mPvPHonor.ToString();
                m_OtherLevel.text = vitorStatics.mPlayerLevel.ToString();
                if (Singleton<PvPManager>.GetInstance().PvPIsDraw())
                {
                    m_OtherPower.color = Color.green;
                    m_OtherGetScore.color = Color.green;
                    m_OtherGetHonor.color = Color.green;
                }
                else
                {
                    m_OtherPower.color = Color.green;
                    m_OtherGetScore.color = Color.green;
                    m_OtherGetHonor.color = Color.green;
                }
            }

            if (string.IsNullOrEmpty(failureStatics.mPlayerName))
            {
                playerName = StringManagerParser.instance().GetStaticStringVal("failer");
            }
            else
            {
                sCamp = string.Format(StringManagerParser.instance().GetStaticStringVal("SSCampNameHeadEx"), failureStatics.mPlayerCamp, StringManagerParser.instance().GetStaticStringVal(((ESSCampType)failureStatics.mPlayerCamp).ToString()));
                playerName = string.Format("{0}{1}",sCamp, failureStatics.mPlayerName);
            }
            if (null != m_MyName)
            {
                m_MyName.text = playerName;
            }
            if (null != m_MyPower && null != m_MyGetScore && null != m_MyGetHonor && null != m_MyLevel)
            {
                m_MyPower.text = string.Format("{0}{1}", StringManagerParser.instance().GetStaticStringVal("LBD_CombatPower"), failureStatics.mPlayerBattleScore);
                m_MyGetScore.text = failureStatics.mPvPScore.ToString();
                m_MyGetHonor.text = failureStatics.mPvPHonor.ToString();
                m_MyLevel.text = failureStatics.mPlayerLevel.ToString();
                // After a loss that is not a draw, the local user's own numbers are shown in red.
                if (Singleton<PvPManager>.GetInstance().PvPIsDraw())
                {
                    m_MyPower.color = Color.green;
                    m_MyGetScore.color = Color.green;
                    m_MyGetHonor.color = Color.green;
                }
                else
                {
                    m_MyPower.color = Color.red;
                    m_MyGetScore.color = Color.red;
                    m_MyGetHonor.color = Color.red;
                }
            }

            // Both heads are set only when both player entities and both icon helpers exist.
            // Otherwise the icons keep whatever they showed before.
            if (pVic != null && m_MyHeadIconBase != null && pFail != null &&  m_OtherHeadIconBase != null)
            {
                // 失败玩家头像设置
                pFail.GetHeadIcon(ref sMyHeadAtlas, ref sMyHeadIcon);
                m_MyHeadIconBase.SetIcon(sMyHeadAtlas, sMyHeadIcon, DefaultIconType.DIT_Item);
                // 成功玩家头像设置
                pVic.GetHeadIcon(ref sOtherHeadAtlas, ref sOtherHeadIcon);
                m_OtherHeadIconBase.SetIcon(sOtherHeadAtlas, sOtherHeadIcon, DefaultIconType.DIT_Item);
            }
        }
    }

    /// <summary>
    /// Takes entry 0 of PvPManager.mPvPStatics as the victor and entry 1 as the failure, so the
    /// list must hold at least two entries. Each dataset id is resolved to an entity; an entity
    /// that is missing or not a PlayerEntity becomes null, and FlushSummaryData handles the null
    /// case for head icons. State runs before data so that m_ShowEffect is ready for ShowEffect.
    /// </summary>
    private void FlushData2UI()
    {
        DungeonPvPStatics vitorStatics = Singleton<PvPManager>.GetInstance().mPvPStatics[0];
        DungeonPvPStatics failureStatics = Singleton<PvPManager>.GetInstance().mPvPStatics[1];
        if (vitorStatics == null || failureStatics == null)
            return;
        EntityCL pVicEntity = Singleton<EntityManager>.GetInstance().GetEntityByDatasetId(vitorStatics.mPlayerDataSetId);
        // This reads entry 1 again, which is the same entry already held in failureStatics.
        EntityCL pFailEntity = Singleton<EntityManager>.GetInstance().GetEntityByDatasetId(Singleton<PvPManager>.GetInstance().mPvPStatics[1].mPlayerDataSetId);
        PlayerEntity pVic = pVicEntity as PlayerEntity;
        PlayerEntity pFail = pFailEntity as PlayerEntity;

        FlushSummaryState(vitorStatics, failureStatics);
        FlushSummaryData(vitorStatics, failureStatics, pVic, pFail);
    }

    /// <summary>
    /// Clicks within Setting.MeleeSummaryTime seconds of OnShow are ignored, so the result cannot
    /// be dismissed immediately. After that, the window closes first and then the dungeon is left.
    /// </summary>
    private void OnClickCloseBtn()
    {
        if (Time.time - mShowTime < Setting.MeleeSummaryTime)
            return;
        Close();
        Singleton<DungeonManager>.GetInstance().LeaveDungeon();

    }
}
