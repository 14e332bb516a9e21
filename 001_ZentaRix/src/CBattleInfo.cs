/*
 * Shows the details of the dungeon that DungeonManager currently has selected: its name,
 * description, stars, background, energy cost, level requirement, recommended battle score against
 * the player's own, reward items, and sweep ticket counts. It also sends the enter, sweep and
 * reset requests. Awake binds child widgets by path and subscribes to three client events, and
 * OnRemove drops those references and unsubscribes. OnShow and GERefreshDungeonNum run InitUIInfo,
 * which reloads m_DungeonDetail, fills the labels, computes m_WipeTimes, refreshes rewards, calls
 * SetBtnStatus (which caches m_CurGroupType) and ends with OnPlayerGetBaseZhanDouLi. The score and
 * power events run OnPlayerGetBaseZhanDouLi alone, using the detail and group type cached by the
 * last InitUIInfo.
 */
using Common;
using System;
using System.Collections.Generic;
using FenteDex;
using T3Sheets;
using UnityEngine;

public class CBattleInfo : GameUIPanelBase
{
    /// <summary>
    /// Sizes m_StarSprite and the star loops; the sprites are the children "S0" to "S2" under the
    /// title object.
    /// </summary>
    private const int MAXSTAR = 3;
    /// <summary>
    /// Number of regular reward slots, bound to "Award/it1" to "Award/it5"; "Award/it0" is the
    /// separate m_FirstItem.
    /// </summary>
    private const int MAXAWARD = 5;
    /// <summary>
    /// Upper bound on m_WipeTimes, the sweep count that the multi-sweep button sends.
    /// </summary>
    private const int MAXWIPE = 10;
    private UIButton m_FightBtn;
    private UIButton m_WipeBtn;
    private UIButton m_WipeTenBtn;
    private UIButton m_ResetBtn;
    private GameObject m_FastTeamBtn;
    private GameObject m_CreatTeamBtn;
    private UILabel m_LevelTips;
    private UILabel m_RegionName;
    private UILabel m_PowerLabel;
    private UILabel m_ChallengeNum;
    private UILabel m_RecommendPower;
    private UILabel m_MyPower;
    private UIRichLabel m_RegionDes;
    private UILabel m_WipeTicket;

    private UIGameItemEx2 m_FirstItem;
    private DungeonDetail m_DungeonDetail;
    private UISprite[] m_StarSprite = new UISprite[MAXSTAR];

    private UIGameItemEx2[] m_ListViewItem = new UIGameItemEx2[MAXAWARD];

    /// <summary>
    /// Assigned only in SetBtnStatus, so until an InitUIInfo call reaches it, the handlers and the
    /// wipe calculation treat the dungeon as Normal.
    /// </summary>
    private TDungeonGroupType m_CurGroupType = TDungeonGroupType.Normal;
    /// <summary>
    /// Smallest of affordable runs (energy / cost), sweep tickets held and MAXWIPE, and for Elite
    /// also the remaining challenges; if the dungeon's energy cost is 0 it keeps its previous
    /// value.
    /// </summary>
    private int m_WipeTimes = 0;

    private GameObject m_WipeBg;
    private GameObject m_WipeTenBg;

    private UILabel m_WipeTenTicket;
    private GameObject m_ChallengeObj;
    private UILabel m_WipeTenLabel;
    private UISprite m_bgmap;
    /// <summary>
    /// Wraps m_bgmap so InitUIInfo can load the background from the sheet's BackgroundPic.
    /// </summary>
    private UIIconBaseEx m_IconBase = new UIIconBaseEx();
    private UITweenEffect mEffect;

    private GameObject m_WipeObj;

    void Awake()
    {
        // This subscription runs before the container lookup, so it stays registered even when
        // Awake returns early; the two at the end of Awake do not. OnRemove removes all three
        // either way.
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GEBattleScoreChanged, OnPlayerGetBaseZhanDouLi);
        // All later lookups are relative to this container; without it no buttons or labels are
        // bound and every refresh skips its null widgets.
        GameObject container = ObjectCommon.GetChild(gameObject, "Anchor/Window", false);
        if (null == container)
        {
            Debug.LogError("can't find win obj in Window");
            return;
        }

        UIButton closeBtn = ObjectCommon.GetChildUIButton(container, "Btn0");
        if (null != closeBtn)
        {
            EventDelegate.Set(closeBtn.onClick, OnClickCloseBtn);
        }

        m_FightBtn = ObjectCommon.GetChildUIButton(container, "Btn3"); 
        if (null != m_FightBtn)
        {
            EventDelegate.Set(m_FightBtn.onClick, OnClickFightBtn);
        }

        m_WipeBtn = ObjectCommon.GetChildUIButton(container, "Btn1");
        if ( null != m_WipeBtn )
        {
            EventDelegate.Set(m_WipeBtn.onClick, OnClickWipeBtn);
        }

        m_WipeTenBtn = ObjectCommon.GetChildUIButton(container, "Btn2");
        if( null != m_WipeTenBtn )
        {
            EventDelegate.Set( m_WipeTenBtn.onClick, OnClickWipeTenBtn );
            // Label inside the multi-sweep button; its text comes from
            // CRegionMapManager.GetWipeNum with the current sweep count.
            m_WipeTenLabel = ObjectCommon.GetChildUILabel(m_WipeTenBtn.gameObject, "img");
        }

        m_ResetBtn = ObjectCommon.GetChildUIButton(container, "btn_+");
        if ( null != m_ResetBtn )
        {
            EventDelegate.Set(m_ResetBtn.onClick, OnClickResetBtn);
        }

        // The two team buttons are bound through UIEventListener, so their handlers receive the
        // GameObject; SetBtnStatus hides both for Normal and Elite dungeons.
        m_FastTeamBtn = ObjectCommon.GetChild(container, "Btn5");
        if ( null != m_FastTeamBtn )
        {         
            UIEventListener listener = UIEventListener.Get(m_FastTeamBtn);
            if (null != listener)
            {
                listener.onClick   = OnClickFastTeamBtn;
            }
        }

        m_CreatTeamBtn = ObjectCommon.GetChild(container, "Btn6");
        if (null != m_CreatTeamBtn)
        {
            UIEventListener listener = UIEventListener.Get(m_CreatTeamBtn);
            if (null != listener)
            {
                listener.onClick = OnClickCreatTeamBtn;
            }
        }
        m_LevelTips = ObjectCommon.GetChildUILabel(container, "l_lv");
        GameObject RegionTitle = ObjectCommon.GetChild(container, "Titlebtn");
        if (null != RegionTitle)
        {
            m_RegionName = ObjectCommon.GetChildUILabel(RegionTitle, "Title");
            for (int i = 0; i < MAXSTAR; ++i)
            {
                m_StarSprite[i] = ObjectCommon.GetChildUISprite(RegionTitle, "S" + i);  
            }
        }

        m_ChallengeObj = ObjectCommon.GetChild(container, "Label1");

        m_PowerLabel = ObjectCommon.GetChildUILabel(container, "p2/rl0");

        m_ChallengeNum = ObjectCommon.GetChildUILabel(container, "rl1");
        if (m_ChallengeNum != null)
        {
            // Tween on the challenge-count label, played once in SetBtnStatus when DungeonManager
            // reports a dungeon reset.
            mEffect = m_ChallengeNum.GetComponent<UITweenEffect>();
        }

        m_RecommendPower = ObjectCommon.GetChildUILabel(container, "rl2");
        m_MyPower = ObjectCommon.GetChildUILabel(container, "rl3");
        m_RegionDes = ObjectCommon.GetChildComponent<UIRichLabel>(container, "rl4");
        m_WipeTicket = ObjectCommon.GetChildUILabel(container, "p1/l5");
        m_WipeObj = ObjectCommon.GetChild(container, "p1/bg6");
        var tempBtn = ObjectCommon.GetChildUIButton(container, "p1");
        if (tempBtn != null)
        {
            // The "p1" and "p2" areas open money tips through OnClickMoneyTipBtn, which casts its
            // int argument to TConsumeType.
            EventDelegate.Set(tempBtn.onClick, OnClickMoneyTipBtn, 15);
        }

        tempBtn = ObjectCommon.GetChildUIButton(container, "p2");
        if (tempBtn != null)
        {
            EventDelegate.Set(tempBtn.onClick, OnClickMoneyTipBtn, 12);
        }

        m_WipeTenTicket = ObjectCommon.GetChildUILabel(container, "l5_1");

        // Both multi-sweep backgrounds start hidden; SetBtnStatus shows them only for a starred
        // dungeon while the RushMultShow window is open.
        m_WipeBg = ObjectCommon.GetChild(container, "bg6");
        if (m_WipeBg != null)
        {
            m_WipeBg.SetActive(false);
        }
        m_WipeTenBg = ObjectCommon.GetChild(container, "bg7");
        if (m_WipeTenBg != null)
        { 
            m_WipeTenBg.SetActive(false);
        }

        String itemName = String.Empty;
        GameObject item = null;
        for (int i = 0; i < MAXAWARD; i++)
        {
            // Slot i of m_ListViewItem is bound to child "it{i+1}". AddComponent attaches a fresh
            // UIGameItemEx2 each time Awake runs.
            itemName = string.Format("Award/it{0}", i + 1);
            item = ObjectCommon.GetChild(container, itemName);
            if (null != item)
            {
                m_ListViewItem[i] = item.AddComponent<UIGameItemEx2>();
                if (null != m_ListViewItem[i])
                {
                    m_ListViewItem[i].SetOnClicked(OnButtonDrugClicked);
                }
            }
        }

        // First-reward slot, filled with the first role reward and its count in RefreshRewardItem.
        m_FirstItem = ObjectCommon.AddChildComponent<UIGameItemEx2>(container, "Award/it0");
        if (null != m_FirstItem)
        {
            m_FirstItem.SetOnClicked(OnButtonDrugClicked);
        }

        m_bgmap = ObjectCommon.GetChildUISprite(container, "bg4");
        if (null != m_bgmap)
        {
            m_IconBase.SetSprite(m_bgmap);
        }
        // A dungeon-count refresh reruns the whole InitUIInfo. A power refresh, like a
        // battle-score change, only updates the score, energy and ticket labels.
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERefreshDungeonNum, InitUIInfo);
        Singleton<ClientEventManager>.GetInstance().AddProcessFunction(GameEventID.GERefreshPower, OnPlayerGetBaseZhanDouLi);
    }

    /// <summary>
    /// Clears each item widget before dropping it, then unregisters the same three handlers Awake
    /// added. m_IconBase becomes null here, and InitUIInfo checks it for null before setting the
    /// background.
    /// </summary>
    public override void OnRemove()
    {
        mEffect = null;
        m_FightBtn = null;
        m_WipeBtn = null;
        m_WipeTenBtn = null;
        m_ResetBtn = null;
        m_FastTeamBtn = null;
        m_CreatTeamBtn = null;
        m_LevelTips = null;
        m_RegionName = null;
        m_PowerLabel = null;
        m_ChallengeNum = null;
        m_RecommendPower = null;
        m_MyPower = null;
        m_RegionDes = null;
        m_WipeTicket = null;
        m_WipeObj = null;
        if (m_FirstItem != null)
            m_FirstItem.Clear();
        m_FirstItem = null;
        m_DungeonDetail = null;
        m_WipeTimes = 0;
        m_WipeBg = null;
        m_WipeTenBg = null;
        m_WipeTenLabel = null;
        m_WipeTenTicket = null;

        m_bgmap = null;
        if (m_IconBase != null)
            m_IconBase.Clear();
        m_IconBase = null;
        m_ChallengeObj = null;
        // Array.Clear nulls the entries but keeps the arrays, so the fixed-length loops elsewhere
        // still index within bounds.
        Array.Clear(m_StarSprite, 0, MAXSTAR);

        for (int i = 0; i < m_ListViewItem.Length; ++i)
        {
            if (null != m_ListViewItem[i])
                m_ListViewItem[i].Clear();
        }
        Array.Clear(m_ListViewItem, 0, MAXAWARD);

        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GEBattleScoreChanged, OnPlayerGetBaseZhanDouLi);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERefreshDungeonNum, InitUIInfo);
        Singleton<ClientEventManager>.GetInstance().RemoveProcessFunction(GameEventID.GERefreshPower, OnPlayerGetBaseZhanDouLi);
    }

    /// <summary>
    /// Rebuilds everything from DungeonManager's current dungeon each time the panel is shown.
    /// </summary>
    public override void OnShow(object showParam = null)
    {
        InitUIInfo(null);
        OnPlayerGetBaseZhanDouLi(null);	
    }

    public override void OnClose()
    {
        // Clears DungeonManager's tracking flag whenever the panel closes.
        Singleton<DungeonManager>.GetInstance().mIsTrack = false;
    }

    void OnButtonDrugClicked(UIGameItemEx2 current)
    {
        // Slots with no item sheet (hidden or cleared) ignore clicks instead of opening an empty
        // tooltip.
        if (null == current)
            return;
        ItemSheet itemSheet = current.GetSheet();
        if (null == itemSheet)
            return;
        Singleton<CommonTipsManager>.GetInstance().ShowItemToolTip(itemSheet, ShowTipsType.STT_ItemSheet);
    }

    /// <summary>
    /// Colors the player's score against the dungeon's recommendation and refreshes the ticket,
    /// energy and sweep-count labels. It needs the detail cached by InitUIInfo and does nothing
    /// until one exists.
    /// </summary>
    void OnPlayerGetBaseZhanDouLi(ClientEvent eve)
    {
        UserEntity userEntity = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (null == userEntity)
            return;

        if (m_DungeonDetail == null || m_DungeonDetail.StaticSheet == null)
            return;

        int m_ScoreStar = 0;
        // RecommendDescription is parsed as a number; if it is not a plain integer, m_ScoreStar
        // stays 0 and the label turns red only for a negative score. Example: recommendation
        // "5000" with score "4200" gives red, and score "5000" gives green.
        int.TryParse(m_DungeonDetail.StaticSheet.RecommendDescription, out m_ScoreStar);
        int mScore = 0;
        int.TryParse(userEntity.GetBatScoreStr(), out mScore);
        if (null != m_MyPower)
        {
            m_MyPower.text = userEntity.GetBatScoreStr();

            if (m_ScoreStar > mScore)
            {
                m_MyPower.color = Color.red;
            }
            else
            {
                m_MyPower.color = PkgSetting.ClassGreen;
            }
        }

        // The single-sweep ticket cost is looked up by stars earned minus one; for example, 3
        // stars looks up index 2.
        int noTicket = m_DungeonDetail.StaticSheet.GetAccessRushCost(m_DungeonDetail.GetScoreStar() - 1);

        if (null != m_WipeTicket)
        {
            // The label reads "held/cost", for example "4/1". It is dark when at least one ticket
            // is held and red at zero tickets.
            if (Singleton<DungeonManager>.GetInstance().GetWipNum() >= 1)
            {
                m_WipeTicket.color = new Color(0.15f, 0.13f, 0.04f);
            }
            else
            {
                m_WipeTicket.color = Color.red;
            }
            m_WipeTicket.text = string.Format("{0}/{1}", Singleton<DungeonManager>.GetInstance().GetWipNum().ToString(), noTicket.ToString());
        }

        if (m_DungeonDetail == null)
        {
            return;
        }

        int dungeonEnergy = Singleton<DungeonManager>.GetInstance().GetEnergy(m_DungeonDetail.StaticSheet);
        if (dungeonEnergy != 0)
        {
            // Integer division floors the affordable runs. Example: energy 50 and cost 6 give 8;
            // with 5 tickets m_WipeTimes is 5, with 20 tickets it is 8, and with energy 200 it is
            // 33, which the next step caps at 10.
            m_WipeTimes = ((userEntity.GetEnergy() / dungeonEnergy) > Singleton<DungeonManager>.GetInstance().GetWipNum() ? Singleton<DungeonManager>.GetInstance().GetWipNum() : (userEntity.GetEnergy()) / dungeonEnergy);

            if (m_WipeTimes > MAXWIPE)
            {
                m_WipeTimes = MAXWIPE;
            }

            // For Elite dungeons the TimeManager counter (dungeon id, 3) holds the remaining
            // challenges, and it further limits the count. Example: 8 affordable and 3 remaining
            // gives 3.
            if (m_CurGroupType == TDungeonGroupType.Elite && Singleton<TimeManager>.GetInstance().GetLeftNum(m_DungeonDetail.StaticSheet.sheetID.ID, 3) < m_WipeTimes)
            {
                m_WipeTimes = Singleton<TimeManager>.GetInstance().GetLeftNum(m_DungeonDetail.StaticSheet.sheetID.ID, 3);
            }

            if (m_WipeTenLabel != null)
            {
                if (m_CurGroupType == TDungeonGroupType.Elite)
                {
                    // With no Elite sweeps available the button label is built from 3 instead of
                    // 0. InitUIInfo ends by calling this method, so this Elite wording wins over
                    // the label InitUIInfo wrote just before.
                    if (m_WipeTimes == 0)
                    {
                        m_WipeTenLabel.text = Singleton<CRegionMapManager>.GetInstance().GetWipeNum(3);
                    }
                    else
                    {
                        m_WipeTenLabel.text = Singleton<CRegionMapManager>.GetInstance().GetWipeNum(m_WipeTimes);
                    }
                }
                else
                {
                    m_WipeTenLabel.text = Singleton<CRegionMapManager>.GetInstance().GetWipeNum(m_WipeTimes);
                }
            }
        }

        if (null != m_PowerLabel)
        {			
			// Shows "×current/cost", for example ×50/6; red when current energy is below the cost.
			m_PowerLabel.text = string.Format("×{0}/{1}", userEntity.GetEnergy().ToString(), dungeonEnergy.ToString());
            if (   userEntity.GetEnergy() >= dungeonEnergy)
			{
				m_PowerLabel.color = new Color(0.15f, 0.13f, 0.04f);
			}
			else
			{
				m_PowerLabel.color = Color.red;
			}
	   }

		if (null != m_WipeTenTicket) {
		    // m_WipeTimes is normally at most the ticket count because of the minimum above, so
		    // the red color mainly marks zero tickets or a stale count left when the energy cost
		    // is 0.
		    if (Singleton<DungeonManager>.GetInstance().GetWipNum() >= m_WipeTimes)
		    {
                if (Singleton<DungeonManager>.GetInstance().GetWipNum() == 0)
                {
                    m_WipeTenTicket.color = Color.red;
                }
                else
                {
                    m_WipeTenTicket.color = new Color(0.15f, 0.13f, 0.04f);
                }
		    }
		    else
		    {
		        m_WipeTenTicket.color = Color.red;
		    }
		    m_WipeTenTicket.text = string.Format("{0}/{1}", Singleton<DungeonManager>.GetInstance().GetWipNum().ToString(),m_WipeTimes.ToString());
		}
    }

    /// <summary>
    /// Reloads the current dungeon and rebuilds the whole panel. The order matters: the Elite cap
    /// at the wipe step reads m_CurGroupType before SetBtnStatus updates it, so the closing
    /// OnPlayerGetBaseZhanDouLi call recomputes with the fresh group type.
    /// </summary>
    void InitUIInfo(ClientEvent eve)
    {
        m_DungeonDetail = Singleton<DungeonManager>.GetInstance().GetCurrentDungeonDetail();
        if (m_DungeonDetail == null || m_DungeonDetail.StaticSheet == null)
        {
            return;
        } 

        string[] indexstr;
        // BackgroundPic is expected as "first:second"; with fewer than two parts the previous
        // background stays in place.
        indexstr = m_DungeonDetail.StaticSheet.BackgroundPic.Split(':');
        if (indexstr.Length >= 2 && m_IconBase != null)
        {
            m_IconBase.SetIcon(indexstr[0], indexstr[1], DefaultIconType.DIT_Item);
        }

        // name
        if (null != m_RegionName)
        {
            // "FontBlodLabel" is a format string from the string table that wraps the value passed
            // in; the same wrapper is used for the recommendation and the challenge count.
            m_RegionName.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("FontBlodLabel"), m_DungeonDetail.StaticSheet.Name);
        }

        // description
        if (null != m_RegionDes)
        {
            m_RegionDes.text = m_DungeonDetail.StaticSheet.Description;
        }

        int starCount = m_DungeonDetail.GetScoreStar();

        // The first starCount sprites are lit and the rest are dimmed. Example: 2 stars lights S0
        // and S1 and dims S2; any count of 3 or more lights all three.
        for (int i = 0; i < MAXSTAR; i++)
        {
            if (null == m_StarSprite[i])
                continue;

            if (i < starCount)
            {
                m_StarSprite[i].spriteName = "xing1";
            }
            else
            {
                m_StarSprite[i].spriteName = "xing0";
            }
        }

        if (null != m_RecommendPower)
        {
            m_RecommendPower.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("FontBlodLabel"), m_DungeonDetail.StaticSheet.RecommendDescription);
        }
        int levelValue = 0;
        // If reading LevelValue throws, levelValue stays 0, so the level tip below shows the
        // requirement as met.
        try
        {
            levelValue = m_DungeonDetail.StaticSheet.LevelValue;
        }
        catch (Exception e)
        {
            DebugLog.LogException(e.Message.ToString());
        }
        UserEntity me = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (null == me)
        {
            return;
        }

        int noTicket = m_DungeonDetail.StaticSheet.GetAccessRushCost(starCount-1);

        if (null != m_WipeTicket)
        {
            if (Singleton<DungeonManager>.GetInstance().GetWipNum() >= 1)
            {
                m_WipeTicket.color = new Color(0.15f, 0.13f, 0.04f);
            }
            else
            {
                m_WipeTicket.color = Color.red;
            }
            m_WipeTicket.text = string.Format("{0}/{1}", Singleton<DungeonManager>.GetInstance().GetWipNum().ToString(), noTicket.ToString());
        }

        int dungeonEnergy = Singleton<DungeonManager>.GetInstance().GetEnergy(m_DungeonDetail.StaticSheet);

        if (null != m_PowerLabel)
        {
            m_PowerLabel.text = string.Format("×{0}/{1}", me.GetEnergy().ToString(), dungeonEnergy.ToString());
            if (me.GetEnergy() >= dungeonEnergy)
            {
                m_PowerLabel.color = new Color(0.15f, 0.13f, 0.04f);
            }
            else
            {
                m_PowerLabel.color = Color.red;
            }

            // Below the required level the tip is red and uses the "WineMaterial" text; otherwise
            // it uses "BuildLv" in the dark color. Both are formatted with the required level.
            if (me.GetLevelValue() < levelValue)
            {
                m_LevelTips.color = Color.red;
                m_LevelTips.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("WineMaterial"), levelValue);
            }
            else
            {
                m_LevelTips.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("BuildLv"), levelValue);
                m_LevelTips.color = new Color(0.15f, 0.13f, 0.04f);
            }


        }

        // Same sweep-count rules as in OnPlayerGetBaseZhanDouLi, without the Elite zero-count
        // wording.
        if (dungeonEnergy != 0)
        {
            m_WipeTimes = ((me.GetEnergy() / dungeonEnergy) > Singleton<DungeonManager>.GetInstance().GetWipNum() ? Singleton<DungeonManager>.GetInstance().GetWipNum() : (me.GetEnergy()) / dungeonEnergy);

            if (m_WipeTimes > MAXWIPE)
            {
                m_WipeTimes = MAXWIPE;
            }

            if (m_CurGroupType == TDungeonGroupType.Elite && Singleton<TimeManager>.GetInstance().GetLeftNum(m_DungeonDetail.StaticSheet.sheetID.ID, 3) < m_WipeTimes)
            {
                m_WipeTimes = Singleton<TimeManager>.GetInstance().GetLeftNum(m_DungeonDetail.StaticSheet.sheetID.ID, 3);
            }


            if (m_WipeTenLabel != null)
            {
                m_WipeTenLabel.text = Singleton<CRegionMapManager>.GetInstance().GetWipeNum(m_WipeTimes);
            }
        }


        if (null != m_WipeTenTicket)
        {
            if (Singleton<DungeonManager>.GetInstance().GetWipNum() >= m_WipeTimes)
            {
                if (Singleton<DungeonManager>.GetInstance().GetWipNum() == 0)
                {
                    m_WipeTenTicket.color = Color.red;
                }
                else
                {
                    m_WipeTenTicket.color = new Color(0.15f, 0.13f, 0.04f);
                }
            }
            else
            {
                m_WipeTenTicket.color = Color.red;
            }
            m_WipeTenTicket.text = string.Format("{0}/{1}", Singleton<DungeonManager>.GetInstance().GetWipNum().ToString(), m_WipeTimes.ToString());
        }


        // Reward slots are filled from the sheet table by dungeon id; the exp argument is not read
        // inside RefreshRewardItem.
        RefreshRewardItem(m_DungeonDetail.StaticSheet.sheetID.ID, m_DungeonDetail.StaticSheet.RewardExp);

        // Updates button visibility and m_CurGroupType; it must run before the next call so the
        // score refresh sees the current group type.
        SetBtnStatus(starCount);

        OnPlayerGetBaseZhanDouLi(null);
    }

    /// <summary>
    /// With no stars all sweep controls are hidden, so sweeping needs at least one star on the
    /// dungeon. With stars, single sweep is shown and the multi-sweep controls depend on the
    /// RushMultShow window being open. The team buttons, reset button and challenge count then
    /// follow the group type.
    /// </summary>
    void SetBtnStatus(int star)
    {
        if (star <= 0)
        {
            if (null != m_WipeBtn)
            {
                m_WipeBtn.gameObject.SetActive(false);
            }
            if (null != m_WipeTenBtn)
            {
                m_WipeTenBtn.gameObject.SetActive(false);
            }
            if (null != m_WipeTicket)
            {
                m_WipeTicket.gameObject.SetActive(false);
            }
            if ( null != m_WipeObj )
            {
                m_WipeObj.gameObject.SetActive(false);
            }
            if (null != m_WipeTenTicket)
            {
                m_WipeTenTicket.gameObject.SetActive(false);
            }
            if (null != m_WipeBg)
            {
                m_WipeBg.SetActive(false);
            }
            if (null != m_WipeTenBg)
            {
                m_WipeTenBg.SetActive(false);
            }
        }
        else
        {
            if (null != m_WipeBtn)
            {
                m_WipeBtn.gameObject.SetActive(true);
            }

			if (Singleton<UIController>.GetInstance().IsWindowOpened(Window.RushMultShow))
            {
                if (null != m_WipeTenBtn)
                {
                    m_WipeTenBtn.gameObject.SetActive(true);
                }
                if (null != m_WipeBg)
                {
                    m_WipeBg.SetActive(true);
                }
                if (null != m_WipeTenBg)
                {
                    m_WipeTenBg.SetActive(true);
                }
                if (null != m_WipeTenTicket)
                {
                    m_WipeTenTicket.gameObject.SetActive(true);
                }
            }
            else
            {
                if (null != m_WipeTenBg)
                {
                    m_WipeTenBg.SetActive(false);
                }
                if (null != m_WipeTenTicket)
                {
                    m_WipeTenTicket.gameObject.SetActive(false);
                }
                if (null != m_WipeTenBtn)
                {
                    m_WipeTenBtn.gameObject.SetActive(false);
                }
                if (null != m_WipeBg)
                {
                    m_WipeBg.SetActive(false);
                }
            }
            if (null != m_WipeObj)
            {
                m_WipeObj.gameObject.SetActive(true);
            }

            if (null != m_WipeTicket)
            {
                m_WipeTicket.gameObject.SetActive(true);
            }
            // This runs after the RushMultShow branch, so the multi-sweep ticket label ends
            // visible whenever star > 0, even when that branch hid it.
            if (null != m_WipeTenTicket)
            {
                m_WipeTenTicket.gameObject.SetActive(true);
            }
            
        }

        // Only Normal and Elite change visibility below; any other group type leaves the reset,
        // team and challenge widgets as they were.
        m_CurGroupType = Singleton<DungeonManager>.GetInstance().GetDungeonGroupType();

		if (m_CurGroupType == TDungeonGroupType.Normal)
		{
            if (null != m_ResetBtn)
            {
                m_ResetBtn.gameObject.SetActive(false);
            }

            if (null != m_FastTeamBtn)
            {
                m_FastTeamBtn.SetActive(false);
            }

            if (null != m_CreatTeamBtn)
            {
                m_CreatTeamBtn.SetActive(false);
            }

            if (null != m_ChallengeNum)
            {
                m_ChallengeNum.text = string.Empty;
            }

            if (null != m_ChallengeObj)
            {
                m_ChallengeObj.SetActive(false);
            }

		}
		else if (m_CurGroupType == TDungeonGroupType.Elite)
		{
            if (null != m_FastTeamBtn)
            {
                m_FastTeamBtn.SetActive(false);
            }

            if (null != m_CreatTeamBtn)
            {
                m_CreatTeamBtn.SetActive(false);
            }

            if (null != m_ChallengeNum 
                && null != m_DungeonDetail.StaticSheet 
                && null != m_DungeonDetail.StaticSheet.sheetID)
            {
                m_ChallengeNum.text = string.Format(T3StringManager.StringManagerParser.instance().GetStaticStringVal("FontBlodLabel"), 
                    Singleton<TimeManager>.GetInstance().GetLeftTimeStr(m_DungeonDetail.StaticSheet.sheetID.ID, 3));

                // Zero remaining Elite challenges colors the count in LackRed; otherwise it uses
                // MainText.
                if (Singleton<TimeManager>.GetInstance().GetLeftNum(m_DungeonDetail.StaticSheet.sheetID.ID, 3) <= 0)
                {
                    m_ChallengeNum.color = PkgSetting.LackRed;
                }
                else
                {
                    m_ChallengeNum.color = PkgSetting.MainText;
                }
            }
            //重置
            if (mEffect != null && Singleton<DungeonManager>.GetInstance().mIsResetDunegon)
            {
                mEffect.OnShow();
                Singleton<DungeonManager>.GetInstance().mIsResetDunegon = false;
            }
            if (null != m_ChallengeObj)
            {
                m_ChallengeObj.SetActive(true);
            }
            if (null != m_ResetBtn)
            {
                m_ResetBtn.gameObject.SetActive(true);
            }
		}
    }

    /// <summary>
    /// For non-Seek dungeons the checks run in this order: energy, then level, then active pet
    /// (only at or above the configured level), then the enter request is sent. Each failed check
    /// shows one prompt and stops. Seek dungeons instead open the affirm panel with two button
    /// captions and OnRealEnterDirectly as the confirm handler.
    /// </summary>
    void OnClickFightBtn()
    {
        if (m_CurGroupType != TDungeonGroupType.Seek)
        {
            DungeonDetail dungeonDetail = Singleton<DungeonManager>.GetInstance().GetCurrentDungeonDetail();
            if (dungeonDetail == null || dungeonDetail.StaticSheet == null)
            {
                return;
            }
            UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
            if (null == user)
            {
                return;
            }
            int dungeonEnergy = Singleton<DungeonManager>.GetInstance().GetEnergy(dungeonDetail.StaticSheet);
            if (user.GetEnergy() < dungeonEnergy)
            {
                // 优先检查有没有可以吃的包子
                if( !CheckEatBaoZi() )
                {
                    // When the energy purchase allowance is used up, the player is offered entry
                    // without energy through OnClickForceEnter; otherwise the welfare energy check
                    // runs.
                    if (CheckEnergyNull())
                    {
                        Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(T3StringManager.StringManagerParser.instance().GetStaticStringVal("NoEnergyEnter"), OnClickForceEnter,null);
                    }
                    else // 如果是vip未到最高升级， 那么推荐使用补充体力的功能
                        Singleton<WelfareManager>.GetInstance().OnEnergyItemCheck();
                }
                return;
            }

            //等级不够 修改玩法提示
            if (user.GetLevelValue() < dungeonDetail.StaticSheet.LevelValue)
            { 
                Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(T3StringManager.StringManagerParser.instance().GetStaticStringVal("PowerLow"), OnClickPlayTwen);
                return;
            }

            //检查助战精灵
            if (user.GetLevelValue() >= xyjClient.Setting.SinglePVECheckPetMinLevel)
            {
                var activePet = Singleton<PetManager>.GetInstance().GetActivePet();
                if (activePet == null)
                {
                    Singleton<AffrimManager>.GetInstance().ShowAffrimWindow(
                        T3StringManager.StringManagerParser.instance().GetStaticStringVal("GoWithoutActivePet"),
                        OnGoWithoutActivePet, OnOpenPetPanel);
                    return;
                }
            }

            // 请求进入副本front::
            T3MsgHandle.MsgDungeon.SendEnterDungeonEx(dungeonDetail.StaticSheet.sheetID.ID);
			// For Elite dungeons, DungeonManager's mIsOpenRegionOp flag is set right after the
			// enter request is sent.
			if ( Singleton<DungeonManager>.GetInstance().GetDungeonGroupType() == TDungeonGroupType.Elite)
			{
				Singleton<DungeonManager>.GetInstance().mIsOpenRegionOp = true;
			}
        }
        else
        {
            List<string> args = new List<string>();
            args.Add("Button_SingleEnter");
            args.Add("Button_WaitAgain");

            Singleton<AffrimManager>.GetInstance().OnAffirmed = OnRealEnterDirectly;
            Singleton<AffrimManager>.GetInstance().WarningWords = T3StringManager.StringManagerParser.instance().GetStaticStringVal("sure_to_enter_multi_directly");
            GameUIManager.instance.ShowWindow("affirm_panel", true, args);
        }
    }

    /// <summary>
    /// Confirm handler for entering without an active pet. It re-reads the current dungeon from
    /// DungeonManager rather than using the cached m_DungeonDetail, then sends the same enter
    /// request and Elite flag as the fight button.
    /// </summary>
    void OnGoWithoutActivePet()
    {
        DungeonDetail dungeonDetail = Singleton<DungeonManager>.GetInstance().GetCurrentDungeonDetail();
        if (dungeonDetail == null || dungeonDetail.StaticSheet == null)
        {
            return;
        }
        // 请求进入副本front::
        T3MsgHandle.MsgDungeon.SendEnterDungeonEx(dungeonDetail.StaticSheet.sheetID.ID);
        if (Singleton<DungeonManager>.GetInstance().GetDungeonGroupType() == TDungeonGroupType.Elite)
        {
            Singleton<DungeonManager>.GetInstance().mIsOpenRegionOp = true;
        }
    }

    void OnOpenPetPanel()
    {
        GameUIManager.instance.ShowWindow("pet_background_panel", true, null);
    }

    /// <summary>
    /// Returns true only when the TimeManager counter (1, 2) exactly equals the VIP allowance for
    /// the player's VIP level; any other value, or a missing user, gives false.
    /// </summary>
    bool CheckEnergyNull()
    {
        //消耗过数量
        int consumed = Singleton<TimeManager>.GetInstance().GetDoneTime(1, 2);
        int buyUpNum = 0;     //最大购买数量
        UserEntity user = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (null == user)
        {
            return false;
        }
        buyUpNum = (int)Singleton<VipManager>.GetInstance().GetAllEnergyByLvl(user.GetVipLevelValue());
        if (consumed == buyUpNum)
        {
            return true;
        } 
        return false;
    }

    /// <summary>
    /// 检查精力物品，优先吃包子
    /// </summary>
    /// <returns></returns>
    bool CheckEatBaoZi()
    {
        WelfareManager.ItemUseCfg config = Singleton<WelfareManager>.GetInstance().mItemUseCfg;
        if (config == null || config.energyItemUse == null || config.energyItemUse.list == null)
        {
            return false;
        }
        var itemList = config.energyItemUse.list;
        for (int i = 0; i < itemList.Count; ++i )
        {
            if (itemList[i] == null)
                continue;
            string sheetName = itemList[i].sheet;
            ItemSheet itemSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(sheetName);
            if (itemSheet == null || itemSheet.sheetID == null)
                continue;
            if (Singleton<TimeManager>.GetInstance().IsHaveCounter(itemSheet.sheetID.ID, 69)
            && Singleton<TimeManager>.GetInstance().GetLeftNum(itemSheet.sheetID.ID, 69) <= 0)
            {
                continue;
            }
            if (Singleton<PlayerInvManager>.GetInstance().UseItemBySheetName(sheetName, true))
            {
                return true;
            } 
        }
        return false;
    }

    /// <summary>
    /// Opens the guidance panel with argument "1" and closes this panel through the rollback path.
    /// </summary>
    void OnClickPlayTwen()
    {
        if (GameUIManager.instance != null)
        {
            List<string> argList = new List<string>();
            argList.Add("1");
            GameUIManager.instance.ShowWindow("guidance_note_panel", true, argList);
            GameUIManager.instance.CloseWindowToRollback("battle_info_panel");
        }
    }
    
	/// <summary>
	/// Confirm handler for entering with insufficient energy; it sends the enter request without
	/// any energy, level or pet check.
	/// </summary>
	void OnClickForceEnter()
	{
		// 请求进入副本
		DungeonDetail dungeonDetail = Singleton<DungeonManager>.GetInstance().GetCurrentDungeonDetail();
        if (dungeonDetail == null || dungeonDetail.StaticSheet == null || dungeonDetail.StaticSheet.sheetID == null)
        {
            return;
        }
        T3MsgHandle.MsgDungeon.SendEnterDungeonEx(dungeonDetail.StaticSheet.sheetID.ID);
		if ( Singleton<DungeonManager>.GetInstance().GetDungeonGroupType() == TDungeonGroupType.Elite)
			{
				Singleton<DungeonManager>.GetInstance().mIsOpenRegionOp = true;
			}
	}

	void OnShowGainPowerPanel()
	{
		// Shows the "SERVICE_NOT_OPEN" message code.
		Singleton<MessageCodeMgr>.GetInstance().ShowMessage("SERVICE_NOT_OPEN");
	}



    void OnRealEnterDirectly()
    {

    }

    /// <summary>
    /// Closes the panel through the rollback path, which does not itself clear mIsTrack; that
    /// happens in OnClose.
    /// </summary>
    void OnClickCloseBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("battle_info_panel");
    }

    /// <summary>
    /// Single sweep. The checks run as ticket count, cached detail, then energy. An Elite dungeon
    /// with no challenges left opens the reset purchase instead, and otherwise the request is sent
    /// as SendDungeonRush(id, 1, 1).
    /// </summary>
    void OnClickWipeBtn()
    {
        if (Singleton<DungeonManager>.GetInstance().GetWipNum() <= 0)
        { 
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("RushTikNull");
            return;
        }

        if (m_DungeonDetail == null || m_DungeonDetail.StaticSheet == null || m_DungeonDetail.StaticSheet.sheetID == null)
        {
            return;
        }
        UserEntity me = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (null == me)
        {
            return;
        }

        int dungeonEnergy = Singleton<DungeonManager>.GetInstance().GetEnergy(m_DungeonDetail.StaticSheet);
        if (me.GetEnergy() < dungeonEnergy)
        {
            Singleton<WelfareManager>.GetInstance().OnEnergyItemCheck();
            return;
        }


        // Running out of Elite challenges sends the player to buy a reset rather than showing an
        // error.
        if (m_CurGroupType == TDungeonGroupType.Elite && Singleton<TimeManager>.GetInstance().GetLeftNum(m_DungeonDetail.StaticSheet.sheetID.ID, 3) <= 0)
        {
            OnClickResetBtn();
            return;
        }

        T3MsgHandle.MsgDungeon.SendDungeonRush(m_DungeonDetail.mSheetId, 1, 1);
    }

    /// <summary>
    /// Multi-sweep. Besides the single-sweep checks it requires the RushMultOpen window, and it
    /// sends mode 2 with m_WipeTimes as computed at the last refresh.
    /// </summary>
    void OnClickWipeTenBtn()
    {
        if( !Singleton<UIController>.GetInstance().IsWindowOpened( Window.RushMultOpen ) )
        {
            return;
        }

        if (m_DungeonDetail == null || m_DungeonDetail.StaticSheet == null || m_DungeonDetail.StaticSheet.sheetID == null)
        {
            return;
        }

        if (Singleton<DungeonManager>.GetInstance().GetWipNum() <= 0)
        {
            Singleton<MessageCodeMgr>.GetInstance().ShowMessage("RushTikNull");
            return;
        }

        UserEntity me = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (null == me)
        {
            return;
        }

        int dungeonEnergy = Singleton<DungeonManager>.GetInstance().GetEnergy(m_DungeonDetail.StaticSheet);
        if (me.GetEnergy() < dungeonEnergy)
        {
            Singleton<WelfareManager>.GetInstance().OnEnergyItemCheck();
            return;
        }

        if (m_CurGroupType == TDungeonGroupType.Elite && Singleton<TimeManager>.GetInstance().GetLeftNum(m_DungeonDetail.StaticSheet.sheetID.ID, 3) <= 0)
        {
            OnClickResetBtn();
            return;
        }

        // m_WipeTimes is not recomputed here, so the count is the one shown on the button since
        // the last score or info refresh.
        T3MsgHandle.MsgDungeon.SendDungeonRush(m_DungeonDetail.mSheetId, 2, m_WipeTimes);
    }

    void OnClickResetBtn()
    {
        // Opens the energy purchase panel in dungeon-count reset mode.
        GameUIManager.instance.ShowWindow("tili_buy_panel", true, TConsumeType.ResetDungeonNum);
    }

    void OnClickMoneyTipBtn(int index)
    {
        // The int comes from the EventDelegate binding in Awake and is cast to TConsumeType.
        Singleton<MoneyManger>.GetInstance().ShowMoneyTip((TConsumeType)index);
    }

    void SureBuyTimes()
    {
        if (m_DungeonDetail == null)
        {
            return;
        }

        // Sends a reset-count request for the cached dungeon.
        T3MsgHandle.MsgDungeon.SendDungeonResetCount(m_DungeonDetail.mSheetId);
    }

    void OnClickFastTeamBtn(GameObject button)
    {

    }

    void OnClickCreatTeamBtn(GameObject button)
    {

    }

    /// <summary>
    /// Packs reward items into the leading slots: showIndex advances only when an item sheet
    /// resolves. Example: rewards [A, unknown, B] put A in slot 0 and B in slot 1, and slots 2 to 4
    /// are hidden. It then fills the first-reward slot from the player's role rewards.
    /// </summary>
    void RefreshRewardItem(uint sheetId, int exp)
    {
        if (m_ListViewItem == null)
        {
            return;
        }
        DungeonSheet dungeonSheet = Singleton<SheetManager>.GetInstance().GetDungeonSheet(sheetId);
        if (dungeonSheet == null)
        {
            return;
        }

        List<string> list = dungeonSheet.mRewardShowItemsSheetName;
        int uiCount = m_ListViewItem == null ? 0 : m_ListViewItem.Length;
        int dataCount = list == null ? 0 : list.Count;
        int showIndex = 0;

        for (int i = 0; i < uiCount; ++i)
        {
            // The slot indexed is showIndex, not i; a null slot at showIndex skips this reward
            // entry.
            UIGameItemEx2 item = m_ListViewItem[showIndex];
            if (null == item)
                continue;
            string sheetName = null;
            if (i < dataCount)
            {
                sheetName = list[i];
            }

            ItemSheet iSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(sheetName);
            if (iSheet != null)
            {
                item.SetSheet(iSheet);
                item.gameObject.SetActive(true);
                showIndex++;
            }
        }
        // Hides every slot past the last filled one so rewards from a previous dungeon do not
        // linger.
        for (int i = showIndex; i < m_ListViewItem.Length; i++)
        {
            if (null == m_ListViewItem[i])
                continue;
            m_ListViewItem[i].gameObject.SetActive(false);
        }

        UserEntity userData = Singleton<EntityManager>.GetInstance().GetUserEntity();
        if (userData == null)
        {
            return;
        }
        List<DfnRewardItem> dfnRewardList = dungeonSheet.GetRewardsByRole(userData.mPlayerRole);
        // With no rewards for the player's role the first-reward slot is cleared.
        if (dfnRewardList == null || dfnRewardList.Count == 0)
        {
            if (null != m_FirstItem)
                m_FirstItem.SetSheet(null);
            return;
        }
        DfnRewardItem reward = dfnRewardList[0];
        if (reward != null)
        {
            // A reward's Item begins with the item sheet name before any ':'; the count shown
            // comes from reward.Count, not from the rest of the string.
            string[] pareseItem = reward.Item.Split(':');
            if (pareseItem != null && pareseItem.Length >= 1)
            {
                ItemSheet iSheet = Singleton<SheetManager>.GetInstance().GetItemSheet(pareseItem[0]);
                if (null != m_FirstItem && null != iSheet)
                {
                    m_FirstItem.SetSheet(iSheet, reward.Count);
                }
            }

        }
    }
}
