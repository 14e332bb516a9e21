/*
 * Builds a team invitation panel with four tabs (nearby, friend, faction, apply) that fill a list
 * of UIPlayerTeam rows. Each tab carries its index as data, and OnTabClicked maps that index to a
 * loader. The nearby loader lists every player entity the EntityManager holds, and the apply
 * loader lists team applicants from TeamManager who are still present. A UIPlayerTeam row binds
 * its child widgets in Init and is filled either from a PlayerEntity plus its TeamManager screen
 * record or from a CTMBasicData applicant. Its invite button sends a join proposal for the id it
 * stores.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;
using ZentaRix;
using FenteDex;

internal class UIPlayerTeam : EXUIListItemTest
{
    private ExUIRichLabel m_Name = null;
    private ExUIRichLabel m_Level = null;
    private ExUIRichLabel m_Vip = null;
    private ExUIRichLabel m_Family = null;
    private ExUIRichLabel m_Power = null;

    private UIButton m_Btn = null;

    private UIButton m_BtnCancle = null;

    /// <summary>
    /// Zero means no player is bound; both button handlers check it, and Release resets it.
    /// </summary>
    private ulong m_fullId = 0;
    private SimpleIcon mIconHead = null;
    private GameObject m_TeamIcon = null;

    public override void Init(GameObject obj)
    {
        if (null == obj)
        {
            return;
        }
        base.Init(obj);
        m_Name = ObjectCommon.GetChildRichLabel(obj, "it1/name");
        m_Level = ObjectCommon.GetChildRichLabel(obj, "it1/level");
        m_Vip = ObjectCommon.GetChildRichLabel(obj, "vip");
        m_Family = ObjectCommon.GetChildRichLabel(obj, "family");
        m_Power = ObjectCommon.GetChildRichLabel(obj, "zhanli");

        UISlicedSprite t = ObjectCommon.GetChildComponent<UISlicedSprite>(obj, "it1/ss_icon");
        if (t != null)
        {
            mIconHead = t.gameObject.AddComponent<SimpleIcon>();
        }

        m_Btn = ObjectCommon.GetChildUIButton(obj, "Btn1");
        if (null != m_Btn)
        {
            EventDelegate.Add(m_Btn.onClick, OnClickInvite);
        }
        m_BtnCancle = ObjectCommon.GetChildUIButton(obj, "Btn2");
        if (null != m_BtnCancle)
        {
            EventDelegate.Set(m_BtnCancle.onClick, OnClickCancle);
        }
        // The team icon starts hidden, and nothing in this class shows it.
        m_TeamIcon = ObjectCommon.GetChild(obj, "it1/team_icon", false);
        if (null != m_TeamIcon)
        {
            m_TeamIcon.SetActive(false);
        }
    }

    public override void Release()
    {
        mObj = null;        
        m_Name = null;
        m_Level = null;
        m_Vip = null;
        m_Family = null;

        m_Btn = null;

        m_fullId = 0;

        mIconHead = null;
        m_Power = null;
        m_TeamIcon = null;
    }

    public void SetInfo(PlayerEntity node)
    {
        if (node == null)
        {
            return;
        }
        // The id is stored before the screen-player lookup, so when GetScreenPlayerById returns
        // null the invite button still targets this player while the labels keep their old text.
        m_fullId = (ulong)node.mEntityID;
        TeamManager.ScreenPlayer sp = FenteDex.Singleton<TeamManager>.GetInstance().GetScreenPlayerById(node.mEntityID, true);
        if (sp == null)
        {
            return;
        }

        if (null != m_Name)
        {
            m_Name.text = node.GetShortName();
        }
        if (null != m_Power)
        {
            m_Power.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("LBD_CombatPower") + ":" + sp.mPower.ToString();
        }
        if (null != m_Level)
        {
            m_Level.text = sp.mLevel.ToString();
        }
        if (null != m_Vip)
        {
            m_Vip.text = "VIP " + sp.mVipLevel.ToString();
        }
        if (null != m_Family)
        {
            m_Family.text = sp.mFamily;
            // An empty family name is replaced by the localized "NULLGuild" string.
            if (sp.mFamily == string.Empty)
            {
                m_Family.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("NULLGuild");
            }
        }

        if (null == mIconHead)
        {
            return;
        }
        string headName = string.Empty;
        string headColor = string.Empty;
        // The head icon's name and color are looked up from the player's sex and role, both cast
        // to int.
        FenteDex.Singleton<CreatePlayerManager>.GetInstance().GetRoleHeadIconInfo((int)node.mPlayerSex, (int)node.mPlayerRole,
            ref headName, ref headColor);
        mIconHead.SetIcon(headName, headColor, false);
    }

    public void SetTMBasicData(CTMBasicData node)
    {
        if (node == null)
        {
            return;
        }
        m_fullId = node.FullId;
            
        if (null != m_Name)
        {
            m_Name.text = node.name;
        }
        if (null != m_Power)
        {
            m_Power.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("LBD_CombatPower") + ":" + node.Power.ToString();
        }
        if (null != m_Level)
        {
            m_Level.text = node.Level.ToString();
        }
        if (null != m_Vip)
        {
            // Applicant data carries no VIP or family here, so these rows always show "VIP 0" and
            // the "NULLGuild" string.
            m_Vip.text = "VIP 0";
        }
        if (null != m_Family)
        {
            m_Family.text = T3StringManager.StringManagerParser.instance().GetStaticStringVal("NULLGuild");
        }

        string headName = string.Empty;
        string headColor = string.Empty;
        FenteDex.Singleton<CreatePlayerManager>.GetInstance().GetRoleHeadIconInfo(node.Sex, node.Role,
            ref headName, ref headColor);
        mIconHead.SetIcon(headName, headColor, false);
    }

    //-----------------------------------------
    void OnClickInvite()
    {
        if (m_fullId != 0)
        {
            // Sends the bound id to TeamManager as a join proposal.
            FenteDex.Singleton<TeamManager>.GetInstance().JoinProposal(m_fullId);
        }
    }

    void OnClickCancle()
    {
        if (m_fullId != 0)
        {
        }
    }
}
//-------------------
//组队界面
public class CTeamInvitePanel : GameUIPanelBase
{
    #region init ui
    private void Awake()
    {
        GameObject win = ObjectCommon.GetChild(gameObject, @"Anchor/Window", false);
        if (null == win)
        {
            Debug.LogError("can't find win obj in TeamInvitePanel");
            return;
        }

        // close btn
        UIButton closeBtn = ObjectCommon.GetChildComponent<UIButton>(win, @"Btn0");
        if (null != closeBtn)
        {
            EventDelegate.Add(closeBtn.onClick, OnClickCloseBtn);
        }

        // list
        m_Listview = ObjectCommon.GetChildComponent<ExUIListViewTest>(win, @"TeamList/sv/ExUIGrid/ExUIDragPanelContents/lv1");

        // tab
        for (int i = 0; i < MAXTAB; ++i)
        {
            // Tabs are found by the names "Tab0" to "Tab3" and tagged with their index, which
            // OnTabClicked compares against ETabType, so the enum order must match the tab
            // numbering.
            m_Tab[i] = ObjectCommon.GetChildComponent<ExUITab>(win, @"Tab" + i);
            if (null != m_Tab[i])
            {
                m_Tab[i].OnClickHandler = OnTabClicked;
                m_Tab[i].data = i;
            }
        }
    }
    #endregion

    #region data
    const int MAXTAB = 4;
    ExUIListViewTest m_Listview = null;
    ExUITab[] m_Tab = new ExUITab[MAXTAB];
    enum ETabType
    {
        ENearby,
        EFriend,
        EFaction,
        EApply,
    }
    #endregion

    #region ui event
    public override void OnShow(object showParam = null)
    {
        // Showing the panel only marks the first (nearby) tab as pressed.
        if (null != m_Tab[0])
        {
            m_Tab[0].pressed = true;
        }
    }

    public override void OnClose()
    {

    }

    public override void OnRemove()
    {
        m_Listview = null;
        // Drops all four tab references so the destroyed widgets are no longer held.
        System.Array.Clear(m_Tab, 0, MAXTAB);
    }

    void OnClickCloseBtn()
    {
        GameUIManager.instance.CloseWindowToRollback("team_invite_panel");
    }

    void OnTabClicked(ExUIWidget sender)
    {
        if (null == sender)
        {
            return;
        }

        switch (sender.data)
        {
            case (int)ETabType.ENearby:
                GetNearby();
                break;
            case (int)ETabType.EFriend:
                GetFriend();
                break;
            case (int)ETabType.EFaction:
                GetFaction();
                break;
            case (int)ETabType.EApply:
                GetApply();
                break;
            default:
                break;
        }
    }
    #endregion

    void GetNearby()
    {
        if (null != m_Listview)
        {
            m_Listview.Clear();
        }
        // After clearing the list, adds one row for each non-null entity of type Player, in
        // entityList order.
        EntityCL[] datas = FenteDex.Singleton<EntityManager>.GetInstance().entityList;
        for (int i = 0; i < datas.Length; ++i)
        {
            if (datas[i] == null)
            {
                continue;
            }

            if (datas[i].GetEntityType() == EntityType.Player)
            {
                PlayerEntity node = datas[i] as PlayerEntity;
                UIPlayerTeam item = m_Listview.AddElmToList<UIPlayerTeam>();
                if (null != item)
                {
                    item.SetInfo(node);
                }
            }
        }
    }

    void GetFriend()
    {
    }

    void GetFaction()
    {
    }

    void GetApply()
    {
        if (null != m_Listview)
        {
            m_Listview.Clear();
        }

        List<CTMBasicData> copy = new List<CTMBasicData>();
        // Checks applicant slots 0 to 19 by index, stopping at once if the player is not in a team
        // and skipping null or non-present entries. The kept entries then become rows in order, so
        // present applicants in slots 0 and 3 give two rows.
        for (int j = 0; j < 20; ++j)
        {
            if(!FenteDex.Singleton<TeamManager>.GetInstance().IsInTeam())
            {                
                break;
            }
            
            CTMBasicData t = FenteDex.Singleton<TeamManager>.GetInstance().GetTeamApplyer(j);
            if (t == null || t.Present == false)
            {
                continue;
            }
            copy.Add(t);
        }
        for (int i = 0; i < copy.Count; ++i)
        {
            if (copy[i] == null)
            {
                continue;
            }
            UIPlayerTeam item = m_Listview.AddElmToList<UIPlayerTeam>();
            if (null != item)
            {
                item.SetTMBasicData(copy[i]);
            }
        }
    }
}
